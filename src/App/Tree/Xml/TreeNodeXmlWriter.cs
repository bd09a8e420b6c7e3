/*
 * Serializes a structure element into an xml element that records its structure type. Two specific
 * types also get an alternate-text attribute. One child element is then appended per kid. Each kid
 * is serialized by the factory ExportNodeFactory picks for it, so descent into the tree goes
 * through that factory rather than through this class.
 */
using System.Collections.Generic;
using System.Xml;
using XmlElementFactories;
using ElementNodes;
using ElementTypes;
using NodeFactory;
using PageElements;
using ResourceKeys;
using XmlExport;

namespace App.Tree.Xml
{
    /// <summary>
    /// Serializes a structure element and its kids to an xml element.
    /// </summary>
    internal class TreeNodeXmlWriter : ElementExportNode<StructureElement>
    {
        /// <summary>
        /// Constructs a <see cref="TreeNodeXmlWriter"/>.
        /// </summary>
        /// <param name="root"> the structure element to serialize. </param>
        public TreeNodeXmlWriter(StructureElement root)
            : base(root)
        {
        }

        /// <inheritdoc/>
        public override XmlElement CreateElement(XmlDocument doc)
        {
            // With no source, an element under a different name is returned with no attributes or
            // children.
            if (Source() == null)
            {
                return doc.CreateElement(StringLookup.GetMessage(95788));
            }

            XmlElement layoutNode = doc.CreateElement(StringLookup.GetMessage(8248));

            XmlAttribute typeAtt = XmlExporter.CreateAttribute(doc, StringLookup.GetMessage(95800), Source().GetStructureType());
            // XmlExporter.CreateAttribute can return null, so only non-null attributes are
            // appended, here and in both helpers below.
            if (typeAtt != null)
            {
                layoutNode.Attributes.Append(typeAtt);
            }

            List<XmlAttribute> attributes = createTypeAttributes(doc);
            attributes.ForEach(attribute => layoutNode.Attributes.Append(attribute));

            // Kids are appended in the order Kids enumerates them.
            foreach (IPageElement child in Source().Kids)
            {
                IXmlElementFactory factory = ExportNodeFactory.Create(child);
                XmlElement childElementNode = factory.CreateElement(doc);
                layoutNode.AppendChild(childElementNode);
            }

            return layoutNode;
        }

        /// <summary>
        /// Extra attributes are chosen by comparing the structure type against two lookup strings.
        /// Any other type gets an empty list, so only the type attribute is written.
        /// </summary>
        private List<XmlAttribute> createTypeAttributes(XmlDocument doc)
        {
            string type = Source().GetStructureType();
            if (type == StringLookup.GetMessage(6492))
            {
                return createPrimaryAttributes(doc);
            }

            if (type == StringLookup.GetMessage(6522))
            {
                return createSecondaryAttributes(doc);
            }

            return new List<XmlAttribute>();
        }

        private List<XmlAttribute> createSecondaryAttributes(XmlDocument doc)
        {
            List<XmlAttribute> attributes = new List<XmlAttribute>();
            XmlAttribute textAtt = XmlExporter.CreateAttribute(doc, StringLookup.GetMessage(95812), Source().GetAlternateText());
            if (textAtt != null)
            {
                attributes.Add(textAtt);
            }

            return attributes;
        }

        /// <summary>
        /// Builds the same alternate-text attribute, under the same attribute name, as
        /// createSecondaryAttributes.
        /// </summary>
        private List<XmlAttribute> createPrimaryAttributes(XmlDocument doc)
        {
            List<XmlAttribute> attributes = new List<XmlAttribute>();
            XmlAttribute textAtt = XmlExporter.CreateAttribute(doc, StringLookup.GetMessage(95812), Source().GetAlternateText());
            if (textAtt != null)
            {
                attributes.Add(textAtt);
            }

            return attributes;
        }
    }
}
