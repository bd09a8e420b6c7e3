/*
 * Turns a menu definition into an xml element. The result is a root element holding one nested
 * element per menu item, and each item element carries the item's title as an attribute. Items are
 * visited depth-first by following each item's First/Next sibling chain and recursing into its
 * children.
 */
using System.Xml;
using ExportNodes;
using MenuDefinitions;
using MenuItems;
using ResourceKeys;

namespace App.Menus.Xml
{
    /// <summary>
    /// Serializes a menu definition and its nested items to an xml element.
    /// </summary>
    internal class MenuXmlWriter : ExportNode<MenuDefinition>
    {
        public MenuXmlWriter(MenuDefinition root)
            : base(root)
        {
        }

        public override XmlElement CreateElement(XmlDocument doc)
        {
            XmlElement documentNode = doc.CreateElement(StringLookup.GetMessage(67256));
            // A null source yields the bare root element with no children instead of throwing.
            if (Source() == null)
            {
                return documentNode;
            }

            for (MenuItem child = Source().First; child != null; child = child.Next)
            {
                XmlElement childElementNode = createElement(doc, child);
                documentNode.AppendChild(childElementNode);
            }

            return documentNode;
        }

        private XmlElement createElement(XmlDocument doc, MenuItem node)
        {
            XmlElement nodeElem = doc.CreateElement(StringLookup.GetMessage(95734));
            XmlAttribute nodeTitleAtt = doc.CreateAttribute(StringLookup.GetMessage(95686));
            nodeTitleAtt.AppendChild(doc.CreateTextNode(node.Title));
            nodeElem.Attributes.Append(nodeTitleAtt);

            // Recursing through the same First/Next chain makes the xml nesting match the menu
            // tree, one level per call with no depth limit.
            for (MenuItem child = node.First; child != null; child = child.Next)
            {
                XmlElement childElementNode = createElement(doc, child);
                nodeElem.AppendChild(childElementNode);
            }

            return nodeElem;
        }
    }
}
