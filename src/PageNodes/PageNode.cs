/*
 * Exports a content item reference as an XML element whose text is the Unicode text of the
 * referenced object. The lookup opens the item's document, takes the page by index and asks that
 * page's transform for the object with the item's ID.
 */
using System.Xml;
using ElementNodes;
using RefModels;

namespace PageNodes
{
    internal class PageNode : ElementExportNode<ContentItemReference>
    {
        public PageNode(ContentItemReference reference) : base(reference)
        {
        }

        public override XmlElement CreateElement(XmlDocument document)
        {
            XmlElement xmlElement = document.CreateElement(ResourceKeys.StringLookup.GetMessage(-176909953 << 5 ^ -1366074828));

            string url = ReadUnicodeText();
            // Null or empty text leaves the element without children.
            if (url != null && !string.IsNullOrEmpty(url))
                xmlElement.AppendChild(document.CreateTextNode(url));

            return xmlElement;
        }

        private string ReadUnicodeText()
        {
            // Any exception during the lookup yields null, so an unresolvable reference exports an
            // empty element instead of stopping the whole export.
            try
            {
                var pageIndex = Source()?.Page?.Index;
                if (!pageIndex.HasValue)
                    return null;

                // The document wrapper is disposed when the using block ends, after the text has
                // been read.
                using (var doc = new PdfDocuments.PdfDocument(Source().Document))
                {
                    var form = doc.Pages[pageIndex.Value].GetTransform();
                    var field = form?.GetObjectAt(Source().ID);

                    return field?.UnicodeText;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
