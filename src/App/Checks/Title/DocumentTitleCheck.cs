/*
 * Checks the XMP metadata for a title entry with non-empty text, following the same
 * parse-and-search path as the identification check. OnMetadataStart records that a metadata
 * stream was seen. It then parses the stream, takes the first element with a given tag name, keeps
 * its children with a second name, and passes if any of them has a child element of a third name
 * with text. OnDocumentEnd fails the document when no stream was ever seen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System;
using Checks;
using MetadataEntry = XmpMetadata.DocumentMetadata;

namespace App.Checks.Title
{
    class DocumentTitleCheck : PdfCheckBase
    {
        /// <summary>
        /// Shared between the two callbacks and never reset here.
        /// </summary>
        private bool found;

        public override void OnMetadataStart(MetadataEntry metadataStream)
        {
            // Set before parsing, so a parse failure reports once through the catch and not again
            // at document end.
            found = true;
            try
            {
                using (ByteSources.ByteSourceWrapper metadata = new ByteSources.ByteSourceWrapper(metadataStream.GetData()))
                {
                    List<XmlNode> rootNodes =  XmlDocumentWrapper.GetXmlDocument(metadata).GetElementsByTagName(ResourceKeys.StringLookup.GetMessage(51270771 >> 2 ^ 12639082)).Cast<XmlNode>()
                    .ToList<XmlNode>();

                    // Metadata without the expected root element fails at once.
                    if (rootNodes.Count == 0)
                    {
                        base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsTitle, -1, null, null);
                        return;
                    }

                    var schemaNodes = rootNodes.First().Cast<XmlNode>().Where(node => string.Equals(node.Name, ResourceKeys.StringLookup.GetMessage(941272533 ^ 941220615), StringComparison.Ordinal))
                    .ToList<XmlNode>();

                    // The title element must have non-empty InnerText, so an empty title element
                    // fails just like a missing one.
                    if (schemaNodes.Any((node) => node.Cast<XmlNode>().Any((innerNode) => string.Equals(innerNode.Name, ResourceKeys.StringLookup.GetMessage(-1169597824 ^ -1169549890), StringComparison.Ordinal) && !string.IsNullOrEmpty(innerNode.InnerText))))
                    {
                        Success();
                        return;
                    }
                    base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsTitle, -1, null, null);

                }
            }
            catch (Exception)
            {
                // Exceptions from reading, parsing or querying all map to the same failure.
                base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsTitle, -1, null, null);
            }
        }

        public override void OnDocumentEnd()
        {
            if (!found)
            {
                base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentContainsTitle, -1, null, null);
            }
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(1413536967 ^ 1413714903);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDocumentContainsTitle;

        public override uint UAWeight => 2;
    }
}
