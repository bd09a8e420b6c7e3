using System.Xml;
using ExportNodes;
using Numerals;
using PageDocument;
using ResourceKeys;
using XmlExport;

namespace App.Pages.Xml
{
    /// <summary>
    /// Serializes the pages of a document, with their index and label, to an xml element.
    /// </summary>
    internal class PageListXmlWriter : ExportNode<NumberFormatter>
    {
        private readonly IDocument document;

        /// <summary>
        /// Keeps the document, whose pages are listed, and its page-label formatter as the source.
        /// </summary>
        public PageListXmlWriter(IDocument document)
            : base(NumberFormatter.Instance((global::Documents.DocumentModel)document))
        {
            this.document = document;
        }

        /// <summary>
        /// Serializes the page list to an xml element.
        /// </summary>
        /// <param name="doc"> the document used to create the additional xml nodes. </param>
        /// <returns> the xml element holding one child per page. </returns>
        public override XmlElement CreateElement(XmlDocument doc)
        {
            // An empty pages element is returned when there is no formatter, so the tree view
            // still gets a node.
            XmlElement pagesNode = doc.CreateElement(StringLookup.GetMessage(67470));
            if (Source() == null)
            {
                return pagesNode;
            }

            // The page count comes from the document, not the formatter, so every page gets an
            // entry even where no label is defined.
            for (int pageIndex = 0; pageIndex < document.Pages.Count; pageIndex++)
            {
                XmlNode pageNode = doc.CreateElement(StringLookup.GetMessage(95752));
                // A null label becomes an empty string so the label attribute can still be
                // written.
                string label = Source().Format(pageIndex) ?? string.Empty;

                // Indexes are zero-based: a three-page document gives entries 0, 1 and 2.
                XmlAttribute indexAtt = XmlExporter.CreateAttribute(doc, StringLookup.GetMessage(92394), pageIndex);
                // The exporter may return no attribute, in which case the page entry is written
                // without it.
                if (indexAtt != null)
                {
                    pageNode.Attributes.Append(indexAtt);
                }

                XmlAttribute labelAtt = XmlExporter.CreateAttribute(doc, StringLookup.GetMessage(95774), label);
                if (labelAtt != null)
                {
                    pageNode.Attributes.Append(labelAtt);
                }

                pagesNode.AppendChild(pageNode);
            }

            return pagesNode;
        }
    }
}
