/*
 * Builds a tagged PDF whose table element holds an empty row and then a caption. It runs four
 * quality checks over that PDF and compares each check's passed and warned counts. The language
 * check passes once, for the table's en-US, and warns once, for the caption's en_US.
 */
using System.IO;
using System.Threading;
using Checks;
using PdfAccessibilityChecks;
using ResourceKeys;
using WELRENIX.Tests.Checks;
using Xunit;

namespace WELRENIX.Tests.Quality
{
    public class QualityCheckTests
    {
        /// <summary>
        /// Looked up once and written after every object and generation number pair in the
        /// dictionaries below.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);

        // The table and caption roles as the program names them.
        private static readonly string Table = StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952588757);
        private static readonly string Caption = StringLookup.GetMessage(769507703 << 4 ^ -572784150);

        [Fact]
        public void AHeadlessTableWithALateCaptionAnEmptyRowAndABadLangWarns()
        {
            // The references inside expect the seven dictionaries to become objects 1 to 7 in
            // argument order. So the table's kids are the row (6) and then the caption (7).
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /K 5 0 {R} >>",
                $"<< /Type /StructElem /S /{Table} /P 4 0 {R} /Lang (en-US) /K [6 0 {R} 7 0 {R}] >>",
                $"<< /Type /StructElem /S /Row /P 5 0 {R} >>",
                $"<< /Type /StructElem /S /{Caption} /P 5 0 {R} /Lang (en_US) >>");

            var checks = new PdfCheckBase[]
            {
                new QualityChecks.CaptionedListOrTableHasCaptionAsFirstChildCheck(), new QualityChecks.CompleteTablesCheck(),
                new QualityChecks.CorrectLangAnnotationsCheck(), new QualityChecks.DocumentHasHeadingsCheck(),
            };
            // Each check reads its own stream, positioned at its start, over the same bytes. Wait
            // blocks until the check is done, so its counts are final when they are read below.
            foreach (var check in checks)
                using (var stream = new MemoryStream(file))
                    new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            // Caption not first; a row with no cells; en_US is no language tag; no heading at all.
            Assert.Equal(new[] { (0, 1), (0, 1), (1, 1), (0, 1) },
                System.Array.ConvertAll(checks, check => (check.PassedCount, check.WarnedCount)));
        }
    }
}
