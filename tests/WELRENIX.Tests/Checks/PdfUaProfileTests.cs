/*
 * Builds small PDF files in memory with CheckFrameworkTests.File, runs one check or check set over
 * each through CheckRunner, and asserts the passed, warned and failed counts. The references
 * inside each file assume that the n-th string becomes object n: the catalog is 1, the page tree
 * 2, the page 3 and the structure tree root or file specification 4. Leaves and Sets flatten
 * nested AggregateCheckResult trees, so counts can be compared between a set and the checks it
 * holds. CheckStreamAsync is waited on synchronously, so counts are read only after the run has
 * ended.
 */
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
        /// <summary>
        /// All three are read from the resource table once, when the class loads. R follows every
        /// object and generation number pair in the files below, P is used as a structure type, and
        /// Note is the type of the two note elements.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string P = StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023103962);
        private static readonly string Note = StringLookup.GetMessage(-642219878 ^ -642213196);

        /// <summary>
        /// Recursively replaces every AggregateCheckResult by its members, so the result holds only
        /// checks that are not sets; a check that is not a set yields itself.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<NodeTraversal.ICheck> Leaves(NodeTraversal.ICheck check) =>
            check is AggregateCheckResult set ? set.SelectMany(Leaves) : new[] { check };

        /// <summary>
        /// Yields the set itself first and then every nested set below it, depth-first, so a set at
        /// any depth can be picked out by type.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<AggregateCheckResult> Sets(AggregateCheckResult set) =>
            new[] { set }.Concat(set.OfType<AggregateCheckResult>().SelectMany(Sets));

        [Fact]
        public void TheRootRunsItsNestedSetsAndSumsTheirCounts()
        {
            var root = new PdfUaProfile();
            // Objects 5 and 6 are the root's two kids, and each names object 4 as its parent.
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
            // The root's totals must equal the sums over all leaf checks, so no set adds or loses
            // counts on the way up; passed, warned and failed are each compared on their own.
            Assert.Equal(leaves.Sum(c => c.PassedCount), root.PassedCount);
            Assert.Equal(leaves.Sum(c => c.WarnedCount), root.WarnedCount);
            Assert.Equal(leaves.Sum(c => c.FailedCount), root.FailedCount);
            // The run must also leave nothing in the root's Terminations.
            Assert.Empty(root.Terminations);
        }

        [Fact]
        public void NoTwoKindsOfCheckShareAnId()
        {
            // The runner passes a check whose Id it has seen to the first one with that Id.
            var checks = new NodeTraversal.ICheck[] { new PdfUaProfile(), new ContextChecks.ContextCheckSet(), new DefaultChecks.DefaultCheckSet() }.SelectMany(Leaves);
            // Checks from all three roots are grouped by Id; a group may hold several instances
            // but only one runtime type, so an Id may repeat only for copies of the same kind of
            // check.
            Assert.All(checks.GroupBy(check => check.Id), group => Assert.Single(group.Select(check => check.GetType()).Distinct()));
        }

        [Fact]
        public void TheRoleMapSetPassesCustomTypesThatReachAStandardOne()
        {
            // X maps to the standard P, Y to X: no standard type is remapped, no chain loops,
            // and every target is standard or mapped. (A failing mapping formats a message whose
            // resource name is hidden, so it can't be built here.)
            var set = new PdfUaRoleMapChecks.RoleMapCheckSet();
            // The structure tree root has no kids, only a RoleMap, so the set has only the mapping
            // to work on.
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /RoleMap << /X /{P} /Y /X >> >>");

            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, set, CancellationToken.None).Wait();

            Assert.Empty(set.Terminations);
            // The array comparison fixes the set at exactly three checks, and each reports two
            // passes and no failures.
            Assert.Equal(new[] { (2, 0), (2, 0), (2, 0) }, set.Select(c => (c.PassedCount, c.FailedCount)).ToArray());
        }
    
        /// <summary>
        /// A null parent makes the P a direct kid of the root, which warns just as a block-level
        /// parent does; a parent element whose type is StructTreeRoot fails, while X or an inline
        /// parent passes.
        /// </summary>
        [Theory]
        [InlineData(null, 0, 1, 0)]
        [InlineData("X", 1, 0, 0)]
        [InlineData("StructTreeRoot", 0, 0, 1)]
        [InlineData("block", 0, 1, 0)]
        [InlineData("inline", 1, 0, 0)]
        public void APTagPassesOnlyUnderAParentThatIsNeitherTheRootNorABlock(string parent, int passed, int warned, int failed)
        {
            // "block" is the first of the block-level roles StructureTreeHelper names, "inline" the
            // first of its inline ones (the Span), placed inline.
            parent = parent == "block" ? StringLookup.GetMessage(550638584 ^ 550640848) : parent == "inline" ? StringLookup.GetMessage(-1589474483 ^ -1589472769) : parent;
            var check = new PTagUsageCheck();
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                parent == null ? $"<< /Type /StructTreeRoot /K 6 0 {R} >>" : $"<< /Type /StructTreeRoot /K 5 0 {R} >>",
                $"<< /Type /StructElem /S /{parent ?? "X"} /P 4 0 {R} /K 6 0 {R} /A << /O /Layout /Placement /Inline >> >>",
                $"<< /Type /StructElem /S /{P} /P {(parent == null ? 4 : 5)} 0 {R} >>");

            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            Assert.Equal((passed, warned, failed), (check.PassedCount, check.WarnedCount, check.FailedCount));
        }
    
        /// <summary>
        /// The rows test a missing /S, a parent entry that points to the sibling (object 6) instead
        /// of the root, and an MCR with and without an MCID; only the MCR that has MCID 0 leaves no
        /// failure.
        /// </summary>
        [Theory]
        [InlineData("/S /{0} /P 4 0 {1}", "", 0)]
        [InlineData("/P 4 0 {1}", "", 1)]
        [InlineData("/S /{0} /P 6 0 {1}", "", 1)]
        [InlineData("/S /{0} /P 4 0 {1}", "/Pg 3 0 {1} /K << /Type /MCR >>", 1)]
        [InlineData("/S /{0} /P 4 0 {1}", "/Pg 3 0 {1} /K << /Type /MCR /MCID 0 >>", 0)]
        public void AnElementIsCorruptWithoutSOrWithAWrongParentOrAnMcrWithoutMcid(string first, string second, int failed)
        {
            // The root's first kid is under test; the second is sound and may hold an MCR.
            var check = new PdfAccessibility.Checks.Structure.CorruptElementsCheck();
            // The row strings hold {0} and {1}, which string.Format fills with P and R; this is
            // why they are plain strings rather than interpolated ones.
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /StructTreeRoot /K [5 0 {R} 6 0 {R}] >>",
                "<< /Type /StructElem " + string.Format(first, P, R) + " >>",
                $"<< /Type /StructElem /S /{P} /P 4 0 {R} " + string.Format(second, P, R) + " >>");

            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            // Only failures are compared here; passed counts are not checked.
            Assert.Equal(failed, check.FailedCount);
        }
    
        /// <summary>
        /// Object 5 points at the PrinterMark annotation through an OBJR, and the ParentTree maps
        /// key 0 to object 5. Adding /StructParent 0 to the annotation ties it into that tree,
        /// which gives a failure; without that entry the check passes.
        /// </summary>
        [Theory]
        [InlineData("/StructParent 0", 0, 1)]
        [InlineData("", 1, 0)]
        public void APrinterMarkAnnotationMustNotBeTagged(string structParent, int passed, int failed)
        {
            var check = new PrinterMarkAnnotationChecks.PrinterMarkAnnotationCheck();
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} /Annots [6 0 {R}] >>",
                $"<< /Type /StructTreeRoot /K 5 0 {R} /ParentTree << /Nums [0 5 0 {R}] >> >>",
                $"<< /Type /StructElem /S /X /P 4 0 {R} /Pg 3 0 {R} /K << /Type /OBJR /Obj 6 0 {R} >> >>",
                $"<< /Type /Annot /Subtype /PrinterMark /Rect [0 0 10 10] {structParent} >>");

            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            Assert.Equal((passed, failed), (check.PassedCount, check.FailedCount));
        }

        /// <summary>
        /// The optional content properties in the catalog: the default configuration carries a
        /// name and AutoState, the alternate one neither.
        /// </summary>
        [Fact]
        public void OptionalContentConfigurationsNeedANameAndNoAutoState()
        {
            var name = new OCConfigChecks.OCConfigNameCheck();
            var autoState = new OCConfigAutoStateChecks.OCConfigNoAutoStateCheck();
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /OCProperties << /OCGs [] /D << /Name (d) /AS [] >> /Configs [<< >>] >> >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>");

            // Each check gets its own MemoryStream over the same bytes, so every run starts at the
            // beginning of the data.
            foreach (var check in new NodeTraversal.ICheck[] { name, autoState })
                using (var stream = new MemoryStream(file))
                    new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            // Each check passes one configuration and fails the other. The name check passes D and
            // fails the unnamed alternate, and the AutoState check fails D because it has AS and
            // passes the alternate.
            Assert.Equal((1, 1), (name.PassedCount, name.FailedCount));
            Assert.Equal((1, 1), (autoState.PassedCount, autoState.FailedCount));
        }
    
        [Theory]
        [InlineData("/F (a) /UF (a)", 1, 0)]
        [InlineData("/F (a)", 0, 1)]
        public void AnEmbeddedFileSpecificationNeedsFAndUF(string entries, int passed, int failed)
        {
            // The file specification is reached from the catalog through a reference, and names
            // the entry the check looks for before it asks for F and UF.
            var check = new FileSpecChecks.FileSpecDictsCheck();
            // The Filespec gets this key with an empty dictionary as its value, and the row's F
            // and UF entries come after it.
            var key = StringLookup.GetMessage(-1184960332 ^ -1185019326);
            var file = CheckFrameworkTests.File(
                $"<< /Type /Catalog /Pages 2 0 {R} /AF [4 0 {R}] >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
                $"<< /Type /Filespec /{key} << >> {entries} >>");

            using (var stream = new MemoryStream(file))
                new CheckRunner(null).CheckStreamAsync(stream, check, CancellationToken.None).Wait();

            Assert.Equal((passed, failed), (check.PassedCount, check.FailedCount));
        }
    }
}
