/*
 * Builds a destination array of a page dictionary, a kind name and a given count of integers,
 * resolves it with UtilFunctions.ResolveDestination, and checks the kind of node it yields and
 * that the node's binding leads back to that page.
 */
using ArrayTypes;
using DictionaryTypes;
using Xunit;

namespace WELRENIX.Tests.Leftovers
{
    public class DestinationNodeTests
    {
        // The note check's link targets: each destination kind gives its node, too few numbers none.
        [Theory]
        [InlineData("XYZ", 2, "Text")]
        [InlineData("Fit", 0, "Number")]
        [InlineData("FitH", 1, "Reference")]
        [InlineData("FitV", 1, "Group")]
        [InlineData("FitR", 4, "Path")]
        [InlineData("FitB", 0, "Variable")]
        [InlineData("FitBH", 1, "Scaled")]
        [InlineData("FitBV", 1, "Offset")]
        [InlineData("FitR", 3, null)]
        [InlineData("Fill", 0, null)]
        public void ADestinationGivesTheNodeOfItsKind(string kind, int numbers, string expected)
        {
            var page = new DictionaryObject();
            var destination = new WidthArray();
            destination.Add(page);
            destination.Add(new global::Document.Names.NameObject(kind));
            for (var i = 0; i < numbers; i++)
                destination.Add(new PdfIntegers.PdfInteger(i));

            var node = UtilFunctions.ResolveDestination(destination, null).Item1;

            Assert.Equal(expected, node?.Kind().ToString());
            // Assert.Same compares identity, so the node must hold the very dictionary added
            // first; when no node is expected, both sides are null.
            Assert.Same(expected == null ? null : page, node?.GetBinding().Page.GetDictionary());
        }
    }
}
