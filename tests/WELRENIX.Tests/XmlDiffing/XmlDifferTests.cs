/*
 * xUnit tests that parse XML strings into documents, compare pairs with XmlDiffer.CompareDocuments
 * and check the kinds and messages of the reported differences. They cover attribute, text and
 * node changes, the whitespace option, and null documents.
 */
using System.Linq;
using System.Xml;
using Xunit;
using XmlDiffing;
using zwNUheFj9FXP9IZT8QS;

namespace WELRENIX.Tests.XmlDiffing
{
    public class XmlDifferTests
    {
        private static XmlDocument Load(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document;
        }

        private static string Kinds(XmlDiffResult result)
        {
            // Kinds are joined with commas, so a comparison with no differences yields an empty
            // string, which the inline data uses to mean "equal".
            return string.Join(",", result.Differences.Select(difference => difference.Kind));
        }

        [Fact]
        public void ListsTheDifferencesOfTwoDocuments()
        {
            var differ = new XmlDiffer();
            XmlDocument x = Load("<order id=\"1\"><item sku=\"a\">pen</item><item sku=\"b\">ink</item></order>");
            XmlDocument y = Load("<order id=\"12\"><item sku=\"a\">pen</item><item sku=\"b\">inks</item></order>");

            XmlDiffResult result = differ.CompareDocuments(x, y);

            // Only the changed attribute and the changed text are reported; the identical first
            // item adds nothing. Messages mark an insertion after the shared prefix, as "1" to
            // "12" becoming "1[+2+]".
            Assert.Equal(new[]
            {
                "id" + Resources.XmlAttribute_DifferentAttributeValue + "1[+2+]" + Resources.XmlAttribute_DifferentAttributeDescription,
                "ink[+s+]"
            }, result.Differences.Select(difference => difference.Message));
            // A document reparsed from its own OuterXml compares as not different.
            Assert.False(differ.CompareDocuments(x, Load(x.OuterXml)).IsDifferent());
        }

        /// <summary>
        /// Swapped children give two Node differences, reordered attributes give none, and a
        /// renamed attribute gives one Attribut difference, or two when its value also changes.
        /// </summary>
        [Theory]
        [InlineData("<a/>", "<b/>", "Node")]
        [InlineData("<p><a/></p>", "<p><a/><b/></p>", "NodeList")]
        [InlineData("<p><a/><b/></p>", "<p><b/><a/></p>", "Node,Node")]
        [InlineData("<a x=\"1\" y=\"2\"/>", "<a y=\"2\" x=\"1\"/>", "")]
        [InlineData("<a x=\"1\"/>", "<a x=\"1\" y=\"2\"/>", "AttributeCollection")]
        [InlineData("<a x=\"1\"/>", "<a z=\"1\"/>", "Attribut")]
        [InlineData("<a x=\"1\"/>", "<a z=\"2\"/>", "Attribut,Attribut")]
        [InlineData("<a>text<!--c--></a>", "<a>text<!--d--></a>", "Node")]
        [InlineData("<a><b/>x</a>", "<a><b/>y</a>", "Node")]
        public void ReportsEachKindOfDifference(string x, string y, string kinds)
        {
            Assert.Equal(kinds, Kinds(new XmlDiffer().CompareDocuments(Load(x), Load(y))));
        }

        [Fact]
        public void NamesBothSidesOfARenamedNode()
        {
            XmlDiffResult result = new XmlDiffer().CompareDocuments(Load("<r><ab/></r>"), Load("<r><ac/></r>"));

            // The names "ab" and "ac" share "a", so the message shows "[-b-]" removed and "[+c+]"
            // added.
            Assert.Equal(Resources.XmlNode_DifferentNodeTypeValue + "a[-b-][+c+]" + Resources.XmlNode_DifferentNodeTypeDescription, result.Differences.Single().Message);
        }

        /// <summary>
        /// With the flag set, "1 2" matches "12" and " p q " matches "pq", but differing characters
        /// are still reported.
        /// </summary>
        [Theory]
        [InlineData("<a x=\"1 2\"> p q </a>", "<a x=\"12\">pq</a>", false, "Attribut,Node")]
        [InlineData("<a x=\"1 2\"> p q </a>", "<a x=\"12\">pq</a>", true, "")]
        [InlineData("<a x=\"1 2\"> p q </a>", "<a x=\"13\">pr</a>", true, "Attribut,Node")]
        public void IgnoresWhiteSpaceOnlyWhenAsked(string x, string y, bool ignoreWhiteSpace, string kinds)
        {
            Assert.Equal(kinds, Kinds(new XmlDiffer().CompareDocuments(Load(x), Load(y), new XmlDiffOptions(ignoreWhiteSpace))));
        }

        [Fact]
        public void TreatsOneMissingDocumentAsADifferenceAndTwoAsEqual()
        {
            var differ = new XmlDiffer();

            // A null first document yields one message formatted with "Document".
            Assert.Equal(string.Format(Resources.CompareObjectFirstArgumentIsNull, "Document"), differ.CompareDocuments(null, Load("<a/>")).Differences.Single().Message);
            Assert.False(differ.CompareDocuments(null, null).IsDifferent());
        }
    }
}
