/*
 * Looks in the document's XMP metadata for an identification entry and reports one result per
 * metadata stream. It also fails once at document end if no stream was seen at all.
 * OnMetadataStart parses the stream as XML and takes the first element with a given tag name.
 * Among that element's children it keeps those with a second name, then accepts either a named
 * attribute on them or a named child element. Every failing route, including a parse or read
 * exception, reports the same message with -1 and null arguments instead of a page object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System;
using Checks;
using MetadataEntry = XmpMetadata.DocumentMetadata;

namespace App.Checks.Metadata
{
    class PdfUaIdentificationCheck : PdfCheckBase
    {
        /// <summary>
        /// Set by OnMetadataStart and read by OnDocumentEnd. It is never reset here.
        /// </summary>
        private bool found;

        public override void OnMetadataStart(MetadataEntry metadataStream)
        {
            // The flag is set before parsing. A stream that throws therefore still counts as seen,
            // and it yields only the catch failure, not a second failure at document end.
            found = true;
            try
            {
                using (ByteSources.ByteSourceWrapper metadata = new ByteSources.ByteSourceWrapper(metadataStream.GetData()))
                {
                    // The tag-name lookup searches the whole XML document, but only the first
                    // match is examined below.
                    List<XmlNode> rootNodes =  XmlDocumentWrapper.GetXmlDocument(metadata).GetElementsByTagName(ResourceKeys.StringLookup.GetMessage(-794504410 ^ -794321584)).Cast<XmlNode>()
                    .ToList<XmlNode>();

                    if(rootNodes.Count == 0)
                    {
                        base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsPDFUAIdentification, -1, null, null);
                        return;
                    }
                    var schemaNodes = rootNodes.First().Cast<XmlNode>().Where(node => string.Equals(node.Name, ResourceKeys.StringLookup.GetMessage(550638584 ^ 550591786), StringComparison.Ordinal))
                    .ToList<XmlNode>();

                    bool isPDFAIdentifier = schemaNodes.Select(node => node.Attributes).Any(attributes => attributes != null && attributes.Cast<XmlAttribute>().Any(attribute => string.Equals(attribute.Name, ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342642024), StringComparison.Ordinal)));

                    // Either test is enough, so a matching attribute on one node and a matching
                    // child under another are treated alike.
                    bool isthere = schemaNodes.Any((node) => node.Cast<XmlNode>().Any((innerNode) => string.Equals(innerNode.Name, ResourceKeys.StringLookup.GetMessage(-1641709450 ^ -1641623934), StringComparison.Ordinal)));

                    if (isPDFAIdentifier || isthere)
                    {
                        Success();
                        return;
                    }
                    base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsPDFUAIdentification, -1, null, null);
                }
            }
            catch(Exception)
            {
                // Any exception from reading or parsing the stream, or from the queries, becomes a
                // plain failure rather than propagating.
                base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsPDFUAIdentification, -1, null, null);
            }
        }

        public override void OnDocumentEnd()
        {
            if (!found)
            {
                base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsPDFUAIdentification, -1, null, null);
            }
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-694742384 ^ -694920168);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDocumentContainsPDFUAIdentification;

        public override uint UAWeight => 1;
    }
}
