/*
 * Checks that TFootTagCheck judges a footer-group element by its parent's role: a one-page file
 * holds one footer group under a table and one under a paragraph, and running the check over the
 * stream must give one pass and one failure. The role names written into the file come from the
 * same lookups the check's role names use.
 */
using System.IO;
using System.Threading;
using Checks.Tags.TFoot;
using PdfAccessibilityChecks;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Checks
{
    public class TagParentTests
    {
        /// <summary>
        /// The same lookup as in CheckFrameworkTests, placed after the object and generation
        /// numbers of each indirect reference.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);

        // The roles as RoleName looks them up: the footer group, the table and the paragraph.
        private static readonly string TFoot = StringLookup.GetMessage(-748508215 >> 1 ^ -374255866);
        private static readonly string Table = StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952588757);
        private static readonly string P = StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023103962);

        [Fact]
        public void AFooterGroupPassesUnderATableAndFailsUnderAnythingElse()
        {
            var check = new TFootTagCheck();
            // The root's kids are objects 5 and 7; object 5 (table) holds footer 6, and object 7
            // (paragraph) holds footer 8, each with a /P pointing back to its parent.
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /K [5 0 {R} 7 0 {R}] >>",
                $"<< /Type /StructElem /S /{Table} /P 4 0 {R} /K 6 0 {R} >>",
                $"<< /Type /StructElem /S /{TFoot} /P 5 0 {R} >>",
                $"<< /Type /StructElem /S /{P} /P 4 0 {R} /K 8 0 {R} >>",
                $"<< /Type /StructElem /S /{TFoot} /P 7 0 {R} >>");

            // CheckStreamAsync opens the document from the stream itself; Wait blocks until it is
            // done, and only then is the stream disposed.
            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            // Footer 6 under the table passes and footer 8 under the paragraph fails.
            Assert.Equal((1, 1), (check.PassedCount, check.FailedCount));
        }
    }
}
