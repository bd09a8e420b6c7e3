using System.IO;
using System.Threading;
using App.Roles;
using Checks.Structure.ContainerRoles;
using Checks.Structure.RoleExclusions;
using Checks.Structure.Roles;
using PdfAccessibilityChecks;
using PdfDocuments;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.TagChecks
{
    public class TagCheckTests
    {
        private static readonly string R = StringLookup.GetMessage(54752);

        // Roles as RoleName looks them up: table, row, header cell, data cell, TOC, TOCI, P.
        private static readonly string Table = RoleName.Role25, TR = RoleName.Role26, TH = RoleName.Role27, TD = RoleName.Role28;
        private static readonly string Toc = RoleName.Role08, Toci = RoleName.Role09, P = RoleName.Role20;

        // A type in the form of a standard one (the pattern StructureTreeHelper.IsValidRoleName matches) that the standard set lacks.
        private static readonly string StandardForm = StringLookup.GetMessage(unchecked(1568797846 - -703071110) ^ -2023156348);

        /// <summary>
        /// A one-page document whose structure tree root holds the given elements (objects 5 on, each
        /// naming its parent); the role map, when given, is the root's.
        /// </summary>
        private static (int, int, int) Check(global::Checks.Core.CheckSet check, string roleMap, params string[] elements)
        {
            var kids = string.Empty;
            var objects = new System.Collections.Generic.List<string>
            {
                $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} >>",
                $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 /MediaBox [0 0 612 792] >>",
                $"<< /Type /Page /Parent 2 0 {R} >>",
            };
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i].Contains($"/P 4 0 {R}"))
                    kids += $"{i + 5} 0 {R} ";
            }
            objects.Add($"<< /Type /StructTreeRoot /K [{kids}] {(roleMap == null ? "" : $"/RoleMap << {roleMap} >>")} >>");
            objects.AddRange(elements);
            using (var document = PdfDocument.OpenStream(new MemoryStream(PdfFile.Build("1.7", string.Empty, objects.ToArray()))))
                new CheckRunner(null).CheckDocumentAsync(document, check, CancellationToken.None).Wait();
            return (check.PassedCount, check.WarnedCount, check.FailedCount);
        }

        private static string Elem(string type, int parent, string kids = "") =>
            $"<< /Type /StructElem /S /{type} /P {parent} 0 {R} {(kids == "" ? "" : $"/K [{kids}]")} >>";

        [Fact]
        public void TableAndTocTagsPassUnderTheirParentsAndFailElsewhere()
        {
            string[] table =
            {
                Elem(Table, 4, $"6 0 {R} 9 0 {R}"),
                Elem(TR, 5, $"7 0 {R} 8 0 {R}"),
                Elem(TH, 6),
                Elem(TD, 6),
                Elem(TD, 5),
            };
            var set = new ParsingChecks.ParsingCheckSet();
            Check(set, null, table);
            var checks = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<global::Checks.PdfCheckBase>(set));
            var tr = checks.Find(c => c is global::Checks.Tags.TR.TRTagCheck);
            var th = checks.Find(c => c is global::Checks.Tags.TH.THTagCheck);
            var td = checks.Find(c => c is PdfAccessibility.Checks.TdTags.TdTagCheck);
            Assert.Equal((1, 0), (tr.PassedCount, tr.FailedCount));
            Assert.Equal((1, 0), (th.PassedCount, th.FailedCount));
            Assert.Equal((1, 1), (td.PassedCount, td.FailedCount));

            // A TOCI passes in a TOC and fails in a P; a TOC nested in a TOC passes, one under a P fails.
            string[] toc =
            {
                Elem(Toc, 4, $"6 0 {R} 7 0 {R}"),
                Elem(Toci, 5),
                Elem(Toc, 5),
                Elem(P, 4, $"9 0 {R} 10 0 {R}"),
                Elem(Toci, 8),
                Elem(Toc, 8),
            };
            Assert.Equal((1, 0, 1), Check(new global::Checks.Tags.TOCI.TOCITagCheck(), null, toc));
            Assert.Equal((1, 1, 1), Check(new global::Checks.Tags.TOC.TOCTagCheck(), null, toc));
        }

        [Theory]
        [InlineData("Custom", true, false)]
        [InlineData("standard", false, false)]
        [InlineData("standard form", false, true)]
        [InlineData(null, false, false)]
        public void ARoleIsStandardCustomOrOfTheStandardForm(string role, bool custom, bool standardForm)
        {
            role = role == "standard" ? P : role == "standard form" ? StandardForm : role;

            Assert.Equal(custom, TagUtilsWrapper.IsCustomRoleType(role));
            Assert.Equal(standardForm, TagUtilsWrapper.IsMappedStandardRoleType(role));
            Assert.Equal(standardForm, TagUtilsWrapper.IsCustomToStandardRoleMapping(role));
        }

        private class Excluded : ExcludedRoleCheck
        {
            public Excluded() : base(RoleName.Role28, "missing", "fail", "map", "inherit", RoleName.Role26) { }
            public override string Id => "excluded";
            public override string Caption => "excluded";
        }

        private class Section : SectionTagNameCheckBase
        {
            public Section() : base(RoleName.Role28, "root", "fail", "custom", "derived") { }
            public override string Id => "section";
            public override string Caption => "section";
        }

        private class Simple : SimpleCheckBase
        {
            public Simple() : base(RoleName.Role28, "root", "fail", "inherited", "derived") { }
            public override string Id => "simple";
            public override string Caption => "simple";
        }

        /// <summary>
        /// A TD under a parent of the given type (under the tree root when null), with the role map
        /// given, checked by each base: (passed, warned, failed) for the excluded-role, section and
        /// simple bases.
        /// </summary>
        [Theory]
        // Under the root: a warning from each.
        [InlineData(null, null, 0, 1, 0, 0, 1, 0, 0, 1, 0)]
        // A standard parent: the allowed row passes the excluded-role base; the others fail it.
        [InlineData("TR", null, 1, 0, 0, 0, 0, 1, 0, 0, 1)]
        [InlineData("P", null, 0, 0, 1, 0, 0, 1, 0, 0, 1)]
        // A custom parent mapped through a chain to the row counts as the row.
        [InlineData("Row", "/Row /Line /Line /TR", 1, 0, 0, 0, 0, 1, 0, 0, 1)]
        // A custom parent that leads nowhere standard warns; the simple base passes, as the TD's
        // own chain does reach a standard type.
        [InlineData("Row", null, 0, 1, 0, 0, 1, 0, 1, 0, 0)]
        [InlineData("Row", "/Row /Line /Line /Row", 0, 1, 0, 0, 1, 0, 1, 0, 0)]
        // A parent of the standard form: warned unless its own chain goes through a standard type;
        // the simple base passes it, as the TD's own chain reaches a standard type.
        [InlineData("form", null, 0, 1, 0, 0, 1, 0, 1, 0, 0)]
        [InlineData("Row", "/Row /P /P /form", 0, 0, 0, 0, 0, 0, 1, 0, 0)]
        public void TheBasesJudgeTheParentsRoleKind(string parent, string roleMap, int p1, int w1, int f1, int p2, int w2, int f2, int p3, int w3, int f3)
        {
            string Name(string type) => type == "TR" ? TR : type == "P" ? P : type == "form" ? StandardForm : type;
            roleMap = roleMap == null ? null : string.Join(" ", System.Array.ConvertAll(roleMap.Split(' '), n => "/" + Name(n.TrimStart('/'))));
            string[] tree = parent == null
                ? new[] { Elem(TD, 4) }
                : new[] { Elem(Name(parent), 4, $"6 0 {R}"), Elem(TD, 5) };

            Assert.Equal((p1, w1, f1), Check(new Excluded(), roleMap, tree));
            Assert.Equal((p2, w2, f2), Check(new Section(), roleMap, tree));
            Assert.Equal((p3, w3, f3), Check(new Simple(), roleMap, tree));
        }

        [Fact]
        public void TheFirstHeadingIsJudgedNotTheFirstElement()
        {
            Assert.Equal((1, 0, 0), Check(new FirstHeadingIsH1Check(), null, Elem(P, 4), Elem(RoleName.Role14, 4), Elem(RoleName.Role15, 4)));
        }

        private static (int, int, int) Counts<T>(global::Checks.Aggregation.AggregateCheckResult set) where T : global::Checks.PdfCheckBase
        {
            var check = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<T>(set));
            return (check.PassedCount, check.WarnedCount, check.FailedCount);
        }

        [Fact]
        public void TheTaggingSetJudgesDocumentPartListAndRubyTags()
        {
            string[] tree =
            {
                Elem(RoleName.Role01, 4, $"6 0 {R} 7 0 {R} 11 0 {R}"),
                Elem(RoleName.Role02, 5),
                Elem(RoleName.Role21, 5, $"8 0 {R} 10 0 {R}"),
                Elem(RoleName.Role22, 7, $"9 0 {R} 13 0 {R}"),
                Elem(RoleName.Role24, 8),
                Elem(RoleName.Role24, 7),
                Elem(RoleName.Role40, 5, $"12 0 {R}"),
                Elem(RoleName.Role41, 11),
                Elem(RoleName.Role42, 8),
            };
            var set = new PdfUaTaggingChecks.TaggingCheckSet();
            Check(set, null, tree);

            Assert.Equal((1, 0, 0), Counts<App.Checks.Tags.DocumentTagRootCheck>(set));
            Assert.Equal((1, 0, 0), Counts<PartTagChecks.PartTagCheck>(set));
            Assert.Equal((1, 0, 0), Counts<ListItemTagChecks.ListItemTagCheck>(set));
            Assert.Equal((1, 0, 1), Counts<ListBodyTagChecks.ListBodyTagCheck>(set));
            Assert.Equal((1, 0, 0), Counts<RubyBaseTagNameCheck>(set));
            Assert.Equal((0, 0, 1), Counts<RubyTextTagNameCheck>(set));
            // The ruby's parent is a standard type: SimpleCheckBase fails it.
            Assert.Equal((0, 0, 1), Counts<RubyTagNameCheck>(set));
        }

        /// <summary>
        /// A caption as the given kid (of three) of a parent of the given type under a Document, or
        /// as the tree root's only kid when the parent is null.
        /// </summary>
        [Theory]
        [InlineData(null, 0, 0, 1, 0)]
        // First or last in a table, first in a list: passes; between rows, or last in a list: fails.
        [InlineData("Table", 0, 1, 0, 0)]
        [InlineData("Table", 2, 1, 0, 0)]
        [InlineData("Table", 1, 0, 0, 1)]
        [InlineData("L", 0, 1, 0, 0)]
        [InlineData("L", 2, 0, 0, 1)]
        // An inline parent, or a grouping one not placed inline, warns; another block parent passes.
        [InlineData("Span", 0, 0, 1, 0)]
        [InlineData("Div", 0, 0, 1, 0)]
        [InlineData("P", 0, 1, 0, 0)]
        public void ACaptionStandsAtAnEndOfATableOrFirstInAList(string parent, int position, int p, int w, int f)
        {
            var caption = new CaptionTagChecks.CaptionTagCheck();
            if (parent == null)
            {
                Assert.Equal((p, w, f), Check(caption, null, Elem(RoleName.Role07, 4)));
                return;
            }
            string type = parent == "Table" ? RoleName.Role25 : parent == "L" ? RoleName.Role21 : parent == "Span" ? RoleName.Role32 : parent == "Div" ? RoleName.Role05 : P;
            string filler = parent == "Table" ? TR : parent == "L" ? RoleName.Role22 : P;
            var tree = new[] { Elem(type, 4, $"6 0 {R} 7 0 {R} 8 0 {R}"), Elem(filler, 5), Elem(filler, 5), Elem(filler, 5) };
            tree[position + 1] = Elem(RoleName.Role07, 5);
            Assert.Equal((p, w, f), Check(caption, null, tree));
        }

        /// <summary>
        /// A Part under the root warns; under a Document passes; under a type of the standard form
        /// fails; under another type warns. A TBody must follow a THead or TBody in a table.
        /// </summary>
        [Fact]
        public void PartAndTBodyJudgeTheirParentAndPlace()
        {
            string part = RoleName.Role02;
            string[] parts =
            {
                Elem(part, 4),
                Elem(RoleName.Role01, 4, $"7 0 {R}"),
                Elem(part, 6),
                Elem(StandardForm, 4, $"9 0 {R}"),
                Elem(part, 8),
                Elem(P, 4, $"11 0 {R}"),
                Elem(part, 10),
            };
            Assert.Equal((1, 2, 1), Check(new PartTagChecks.PartTagCheck(), null, parts));

            // In a table: first (warns), after a THead (passes), after a TR (fails); in a P (fails).
            string tbody = RoleName.Role30;
            string[] tables =
            {
                Elem(Table, 4, $"6 0 {R} 7 0 {R} 8 0 {R} 9 0 {R} 10 0 {R}"),
                Elem(tbody, 5),
                Elem(RoleName.Role29, 5),
                Elem(tbody, 5),
                Elem(TR, 5),
                Elem(tbody, 5),
                Elem(P, 4, $"12 0 {R}"),
                Elem(tbody, 11),
            };
            Assert.Equal((1, 1, 2), Check(new PdfAccessibility.Checks.TBodyTags.TBodyTagCheck(), null, tables));
        }
    }
}
