using System.IO;
using System.Linq;
using System.Threading;
using Checks.Aggregation;
using PdfAccessibilityChecks;
using PdfUaNotesChecks;
using PdfUaProfiles;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Checks
{
    public class PdfUaProfileTests
    {
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string Note = StringLookup.GetMessage(-642219878 ^ -642213196);

        private static System.Collections.Generic.IEnumerable<NodeTraversal.ICheck> Leaves(NodeTraversal.ICheck check) =>
            check is AggregateCheckResult set ? set.SelectMany(Leaves) : new[] { check };

        private static System.Collections.Generic.IEnumerable<AggregateCheckResult> Sets(AggregateCheckResult set) =>
            new[] { set }.Concat(set.OfType<AggregateCheckResult>().SelectMany(Sets));

        [Fact]
        public void TheRootRunsItsNestedSetsAndSumsTheirCounts()
        {
            var root = new PdfUaProfile();
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /K [5 0 {R} 6 0 {R}] >>",
                $"<< /Type /StructElem /S /{Note} /P 4 0 {R} /ID (n1) >>",
                $"<< /Type /StructElem /S /{Note} /P 4 0 {R} /ID (n1) >>");

            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, root, CancellationToken.None).Wait();

            // The notes set sits three levels down (structure, structure elements, notes); its
            // two notes have an Id each (two passes), and the second repeats the first (a pass, a fail).
            var notes = Sets(root).OfType<NotesCheckSet>().Single();
            Assert.Equal((3, 1), (notes.PassedCount, notes.FailedCount));
            var leaves = Leaves(root).ToList();
            Assert.Equal(leaves.Sum(c => c.PassedCount), root.PassedCount);
            Assert.Equal(leaves.Sum(c => c.WarnedCount), root.WarnedCount);
            Assert.Equal(leaves.Sum(c => c.FailedCount), root.FailedCount);
            Assert.Empty(root.Terminations);
        }
    }
}
