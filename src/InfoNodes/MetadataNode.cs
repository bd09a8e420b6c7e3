/*
 * Turns document information into one XML element carrying six attributes: author, creator,
 * keywords, producer, subject and title, written in that order. Each attribute is named through
 * ResourceKeys.StringLookup and built by XmlExporter.CreateAttribute. A null source yields the
 * bare element. Otherwise a null property becomes an empty-string attribute, so all six appear
 * whenever their names are non-empty.
 */
using System.Xml;
using DocumentInformation;
using ExportNodes;
using XmlExport;

namespace InfoNodes
{
    internal class MetadataNode : ExportNode<DocumentInfo>
    {
        public MetadataNode(DocumentInfo info) : base(info)
        {
        }

        public override XmlElement CreateElement(XmlDocument document)
        {
            XmlElement xmlElement = document.CreateElement(ResourceKeys.StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871542338));

            // This check must come before any property access, since every later step dereferences
            // Source().
            if (Source() == null)
                return xmlElement;

            System.Xml.XmlAttribute xmlAttribute;
            // Source() is called again for each property, but it only returns the stored field, so
            // the same object is read every time.
            xmlAttribute = XmlExporter.CreateAttribute(document, ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138805414), Source().Author);
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = XmlExporter.CreateAttribute(document, ResourceKeys.StringLookup.GetMessage(-642219878 ^ -642124320), Source().Creator);
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = XmlExporter.CreateAttribute(document, ResourceKeys.StringLookup.GetMessage(1082718080 ^ 1082753548), Source().Keywords);
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = XmlExporter.CreateAttribute(document, ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043129353), Source().Producer);
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = XmlExporter.CreateAttribute(document, ResourceKeys.StringLookup.GetMessage(unchecked(1046326924 + 520870580) ^ 1567161588), Source().Subject);
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = XmlExporter.CreateAttribute(document, ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1390018030), Source().Title);
            if (xmlAttribute != null)
                xmlElement.Attributes.Append(xmlAttribute);

            return xmlElement;
        }
    }
}
