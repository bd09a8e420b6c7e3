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
        // A custom parent that leads nowhere standard warns; the simple base warns too, as the
        // TD's own chain does reach a standard type.
        [InlineData("Row", null, 0, 1, 0, 0, 1, 0, 0, 1, 0)]
        [InlineData("Row", "/Row /Line /Line /Row", 0, 1, 0, 0, 1, 0, 0, 1, 0)]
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
    }
}
