/*
 * Writes an annotation holder as an XML element with a single attribute that identifies the
 * holder's destination; both names come from ResourceKeys.StringLookup.
 */
using System.Xml;
using ElementNodes;
using AnnotationModels;
using XmlExport;
using PdfReferences;

namespace DocumentNodes
{
    internal class DocumentNode : ElementExportNode<AnnotationHolder>
    {
        public DocumentNode(AnnotationHolder holder) : base(holder)
        {
        }

        public override XmlElement CreateElement(XmlDocument document)
        {
            XmlElement xmlElement = document.CreateElement(ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801398987));

            string name = ResourceKeys.StringLookup.GetMessage(769507703 << 4 ^ -572693862);
            AnnotationHolder holder = Source();
            object destination = holder?.GetDestination();
            // The destination is cast to PdfReference, so any other type throws
            // InvalidCastException. The upper 32 bits of its object number become the attribute
            // text. A null holder or destination leaves the value null, which CreateAttribute
            // writes as an empty string.
            string destinationId = destination != null ? (((PdfReference)destination).GetObjectNumber() >> 32).ToString() : null;

            XmlAttribute xmlAttribute;
            xmlAttribute = XmlExporter.CreateAttribute(document, name, destinationId);
            // CreateAttribute returns null only for an empty name, and then no attribute is added.
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            return xmlElement;
        }
    }
}
