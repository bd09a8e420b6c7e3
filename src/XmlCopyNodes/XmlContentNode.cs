/*
 * Embeds a metadata stream's XML inside an export element. The raw bytes are loaded into a
 * separate XmlDocument. Each top-level node except processing instructions and the XML declaration
 * is then imported into the target document and appended. A missing source or missing data yields
 * the empty element.
 */
using System;
using System.Collections;
using System.Xml;
using Chunking;
using XmpMetadata;
using ExportNodes;
using ByteSources;

namespace XmlCopyNodes
{
    internal class XmlContentNode : ExportNode<DocumentMetadata>
    {
        public XmlContentNode(DocumentMetadata metadata) : base(metadata)
        {
        }

        public override XmlElement CreateElement(XmlDocument document)
        {
            XmlElement xmlElement = document.CreateElement(ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567757540));

            if (Source() == null || Source().GetData() == null)
                return xmlElement;

            // Malformed data makes XmlDocument.Load throw, and nothing here catches it.
            XmlDocument xmlDocument = LoadDocument(Source().GetData());

            IEnumerator enumerator = xmlDocument.ChildNodes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    XmlNode xmlNode = (XmlNode) enumerator.Current;

                    // Processing instructions and the XML declaration are dropped, since they
                    // cannot sit inside an element.
                    if (xmlNode.NodeType != XmlNodeType.ProcessingInstruction && xmlNode.NodeType != XmlNodeType.XmlDeclaration)
                    {
                        // A node from another XmlDocument cannot be appended directly, so
                        // ImportNode with deep set copies it and its whole subtree into the target
                        // document first.
                        XmlNode xmlNode2 = document.ImportNode(xmlNode, true);
                        xmlElement.AppendChild(xmlNode2);
                    }
                }
            }
            finally
            {
                // The enumerator is disposed if it supports it, as foreach would do.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            return xmlElement;
        }

        private static XmlDocument LoadDocument(ChunkedBuffer buffer)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched during loading.
            xmlDocument.XmlResolver = null;
            // The chunked buffer is read through a stream wrapper, which is disposed after loading
            // whether or not Load throws.
            ByteSourceWrapper stream = new ByteSourceWrapper(buffer);
            try
            {
                xmlDocument.Load(stream);
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }

            return xmlDocument;
        }
    }
}
