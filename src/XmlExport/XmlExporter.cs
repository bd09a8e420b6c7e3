using System;
using System.Collections.Generic;
using System.Xml;
using App.Menus.Xml;
using App.Pages.Xml;
using DocumentInformation;
using XmpMetadata;
using InfoNodes;
using XmlElementFactories;
using NodeFactory;
using PageDocument;
using PageElements;
using StructureTrees;
using XmlCopyNodes;
using MenuDefinitions;

namespace XmlExport
{
    /// <summary>
    /// Builds the XML export of an open document; string and file output share ToXmlDocument.
    /// </summary>
    internal static class XmlExporter
    {
        public static string ToXmlString(IDocument document)
        {
            if (document == null)
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-1674534258 ^ -1674455114)); //===( Fail )===>

            return ToXmlDocument(document).OuterXml;
        }

        public static void SaveToFile(IDocument document, string path)
        {
            if (document == null)
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043129489)); //===( Fail )===>

            // A null or empty path is rejected before export, so no document work is done for a
            // bad target.
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476766570)); //===( Fail )===>

            ToXmlDocument(document).Save(path);
        }

        //===============================================================

        // Parent façade method to export .pdf file as .xml
        public static XmlDocument ToXmlDocument(IDocument document)
        {
            // Check open document reference
            if (document == null)
                throw new ArgumentNullException(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794450402)); //===( Fail )===>

            // Create new document
            XmlDocument xmlDocument = new XmlDocument();

            // Keep whitespace
            xmlDocument.PreserveWhitespace = true;

            // Create PDF DOM parent collecting all PDF components on serialization
            XmlElement pdf = xmlDocument.CreateElement(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881469114));

            // Main components of any valid PDF document

            AppendInfo(xmlDocument, pdf, document.Info);
            // Append order sets child order under the root: info, metadata, structure kids, pages,
            // outlines.
            AppendMetadata(xmlDocument, pdf, document.Metadata);
            AppendStructureTree(xmlDocument, pdf, document.GetStructureRoot());
            // Pages take the whole document rather than one property, because the writer reads the
            // pages from it.
            AppendPages(xmlDocument, pdf, document);
            AppendOutlines(xmlDocument, pdf, document.Outlines);

            // Attach to document

            xmlDocument.AppendChild(pdf);

            return xmlDocument;
        }

        //===============================================================

        // Helper serialization methods to parent document
        private static void AppendElement(IXmlElementFactory factory, XmlDocument document, XmlNode parent)
        {
            parent.AppendChild(factory.CreateElement(document));
        }

        // Helper serialization methods to parent document
        private static void AppendInfo(XmlDocument document, XmlNode parent, DocumentInfo info)
        {
            AppendElement(new MetadataNode(info), document, parent);
        }

        // Helper serialization methods to parent document
        private static void AppendMetadata(XmlDocument document, XmlNode parent, DocumentMetadata metadata)
        {
            AppendElement(new XmlContentNode(metadata), document, parent);
        }

        // Helper serialization methods to parent document
        private static void AppendOutlines(XmlDocument document, XmlNode parent, MenuDefinition outlines)
        {
            AppendElement(new MenuXmlWriter(outlines), document, parent);
        }

        // Helper serialization methods to parent document
        private static void AppendPages(XmlDocument document, XmlNode parent, IDocument source)
        {
            AppendElement(new PageListXmlWriter(source), document, parent);
        }

        // Helper serialization methods to parent document
        private static void AppendStructureTree(XmlDocument document, XmlNode parent, IStructureTree tree)
        {
            // A document without a structure tree adds no structure elements instead of failing.
            if (tree == null)
                return;

            // Iterate all structure kids
            IEnumerator<IPageElement> enumerator = tree.Kids.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    IPageElement kid = enumerator.Current;
                    // Each structure kid becomes a sibling directly under the root, not under a
                    // wrapping element.
                    AppendElement(ExportNodeFactory.Create(kid), document, parent);
                }
            }
            finally
            {
                // Ensure disposed
                if (enumerator != null)
                    enumerator.Dispose();
            }
        }

        // Helper serialization methods to parent document
        internal static System.Xml.XmlAttribute CreateAttribute(System.Xml.XmlDocument document, string name, object value)
        {
            // No name means no attribute; callers must check for null before appending.
            if (string.IsNullOrEmpty(name))
                return null;

            // A null value becomes an empty attribute, so the attribute is still written.
            string text = value?.ToString() ?? "";

            // Create attribute and connect to value
            System.Xml.XmlAttribute xmlAttribute = document.CreateAttribute(name);
            xmlAttribute.AppendChild(document.CreateTextNode(text));
            return xmlAttribute;
        }
    }
}
