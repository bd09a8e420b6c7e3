/*
 * Checks the tagged-structure helpers on small trees built in memory. The tests cover how a type
 * resolves through a role map, how an alias chain ends or stops on a cycle, and how navigation
 * finds siblings and the owning table through grouping elements. They also cover how page indices
 * and bounds are read from the marked content an element references. The role-map cases pass name
 * pairs to Map, and the last test writes a real content stream, so the bounds come from drawn
 * geometry.
 */
using System.IO;
using ContentRoots;
using DictionaryTypes;
using Document.Names;
using ElementTypes;
using ErrorKinds;
using KeyModels;
using KeyTypes;
using LayoutTreeNavigation;
using NativeDocuments;
using RefModels;
using ResourceKeys;
using RoleMapping;
using TaggedStructure.Analysis;
using Xunit;

namespace WELRENIX.Tests.Document
{
    public class StructureTreeHelperTests
    {
        // A standard role and the grouping role navigation looks through, as the helper compares them.
        private static readonly string Standard = StringLookup.GetMessage(6502);
        private static readonly string Grouping = StringLookup.GetMessage(6680);

        /// <summary>
        /// Builds a role map from key, value pairs read two at a time, so the pairs must come in an
        /// even count: { "A", "B", "B", "std" } maps A to B and B to the standard name. The
        /// placeholder "std" is replaced only on the value side.
        /// </summary>
        private static RoleEntry Map(params string[] pairs)
        {
            var map = new DictionaryObject();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                map.Set(CMapOperator.Get(pairs[i]), new NameObject(pairs[i + 1] == "std" ? Standard : pairs[i + 1]));
            }
            return new RoleEntry(map);
        }

        [Theory]
        [InlineData("Heading", new[] { "Heading", "Custom", "Custom", "std" }, true)]
        [InlineData("std", new[] { "std", "Other" }, true)]
        [InlineData("Loop", new[] { "Loop", "Loop" }, false)]
        [InlineData("A", new[] { "A", "B", "B", "A" }, false)]
        [InlineData("Unmapped", new string[0], false)]
        public void RolesResolveThroughTheRoleMap(string type, string[] pairs, bool standard)
        {
            StructureElement element = StructureElement.Create(type == "std" ? Standard : type);
            RoleEntry map = Map(pairs);

            // When the chain reaches the standard name, as Heading to Custom to standard does,
            // both resolvers return it. Otherwise ResolveRoleMapping falls back to the element's
            // own type and ResolveCustomRole gives null, as for the self-loop, the A-B-A cycle and
            // the empty map.
            Assert.Equal(standard ? Standard : type, StructureTreeHelper.ResolveRoleMapping(element, map));
            Assert.Equal(standard ? Standard : null, StructureTreeHelper.ResolveCustomRole(element, map));
        }

        [Theory]
        [InlineData("Heading", new[] { "Heading", "Custom", "Custom", "std" }, "std", null)]
        [InlineData("Unmapped", new string[0], "Unmapped", null)]
        [InlineData("A", new[] { "A", "B", "B", "A" }, null, null)]
        [InlineData("A", new[] { "A", "B", "B", "C", "C", "D", "D", "C" }, "C", null)]
        [InlineData("prefix", new string[0], "prefix", "prefix")]
        [InlineData("A", new[] { "A", "prefix", "prefix", "std" }, "std", "prefix")]
        public void LayoutRolesFollowAliasesAndStopOnCycles(string type, string[] pairs, string alias, string terminal)
        {
            // A name that starts with the prefix the helper looks for stands for a page-reference value.
            string prefix = StringLookup.GetMessage(13884) + "X";
            // Real swaps the placeholders for real names in the type and the expected values; the
            // loop does the same for "prefix" inside the pairs, while Map itself replaces "std".
            string Real(string value) => value == "std" ? Standard : value == "prefix" ? prefix : value;
            for (int i = 0; i < pairs.Length; i++)
            {
                pairs[i] = pairs[i] == "prefix" ? prefix : pairs[i];
            }
            StructureElement element = StructureElement.Create(Real(type));
            RoleEntry map = Map(pairs);

            if (alias != null)
            {
                // In the A, B, C, D case D maps back to C, so the walk stops on C and returns it,
                // though the element's own type is outside the cycle.
                Assert.Equal(Real(alias), LayoutTreeHelpers.FollowAliasChain(element, map));
            }
            // An empty pairs list passes a null map, so an unmapped prefixed type must be found as
            // its own terminal value without any map.
            Assert.Equal(terminal == null ? null : Real(terminal), LayoutTreeHelpers.ResolveTerminalValue(element, pairs.Length == 0 ? null : map));
        }

        [Fact]
        public void SiblingsAndTablesAreFoundThroughGroupingElements()
        {
            using (var document = NativeDocumentFactory.CreateNew())
            {
                PageContent root = PageContent.Create(document);
                StructureElement table = StructureElement.Create("Table");
                StructureElement first = StructureElement.Create("A");
                StructureElement group = StructureElement.Create(Grouping);
                StructureElement inner = StructureElement.Create("B");
                StructureElement last = StructureElement.Create("C");
                root.Kids.Add(table);
                table.Kids.Add(first);
                table.Kids.Add(group);
                group.Kids.Add(inner);
                table.Kids.Add(last);

                // The grouping element is looked through both ways: from first the next element is
                // inner inside the group, and from inner the search climbs out to last.
                Assert.Same(inner, StructureTreeHelper.FindNextSiblingElement(first, null));
                Assert.Same(last, StructureTreeHelper.FindNextSiblingElement(inner, null));
                Assert.Null(StructureTreeHelper.FindNextSiblingElement(last, null));
                // The table is found above inner across the group, but a table is not its own
                // owner.
                Assert.Same(table, StructureTreeHelper.FindOwningTable(inner, null));
                Assert.Null(StructureTreeHelper.FindOwningTable(table, null));
                Assert.Same(table, LayoutTreeHelpers.FindOuterContainer(inner, null));
            }
        }

        [Fact]
        public void PagesAndBoundsComeFromTheMarkedContentReferenced()
        {
            using (Documents.IDocument document = PdfDocuments.PdfDocument.CreateEmpty())
            {
                PageDocument.IDocument native = document.GetNativeHandle();
                native.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 100, 100)));
                native.Pages.Add(KeyValue.Create(new Rectangle2(0, 0, 100, 100)));
                // re and f are the hidden operator names the content reader compares with.
                PdfDocumentTests.SetContent(native.Pages[0], $"/P <</MCID 0>> BDC 10 20 30 40 {StringLookup.GetMessage(89356)} {StringLookup.GetMessage(64616)} EMC");
                PageContent root = PageContent.Create(native);
                StructureElement element = StructureElement.Create("P");
                root.Kids.Add(element);
                element.Kids.Add(new ContentItemReference(0, native.Pages[0]));

                Assert.True(StructureTreeHelper.IsOnSinglePage(element));
                Rectangle2 bounds = StructureTreeHelper.GetElementBounds(element, 0, document);
                // The rectangle at 10, 20 with width 30 and height 40 gives left 10, bottom 20,
                // right 10 + 30 = 40 and top 20 + 40 = 60.
                Assert.Equal(new[] { 10d, 20d, 40d, 60d }, new[] { bounds.GetLeft(), bounds.GetBottom(), bounds.GetRight(), bounds.GetTop() });
                // Page 1 holds none of the element's content yet, so it has no bounds there.
                Assert.Null(StructureTreeHelper.GetElementBounds(element, 1, document));

                // A second reference on page 1 spreads the element over two pages, listed in page
                // order.
                element.Kids.Add(new ContentItemReference(3, native.Pages[1]));
                Assert.False(StructureTreeHelper.IsOnSinglePage(element));
                Assert.Equal(new[] { 0, 1 }, StructureTreeHelper.GetPageIndices(element));

                // A reference without a page of its own is on the page its element names.
                StructureElement other = StructureElement.Create("P");
                root.Kids.Add(other);
                other.Kids.Add(new ContentItemReference(0, null));
                // Pg points at page 0, where MCID 0 draws the same rectangle, so the bounds match
                // the first element's.
                other.GetDictionary().Set(CMapOperator.Pg, native.Pages[0].GetDictionary());
                bounds = StructureTreeHelper.GetElementBounds(other, 0, document);
                Assert.Equal(new[] { 10d, 20d, 40d, 60d }, new[] { bounds.GetLeft(), bounds.GetBottom(), bounds.GetRight(), bounds.GetTop() });
            }
        }
    }
}
