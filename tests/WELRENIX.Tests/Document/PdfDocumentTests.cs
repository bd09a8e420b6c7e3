/*
 * Builds a small tagged PDF in memory and checks it through two layers: the document interface
 * that opens, saves and answers page, language and marked-content queries, and the native handle
 * beneath it that holds pages, the structure root and MarkInfo. SetContent swaps a page's content
 * stream for a literal one, so each test controls the marked-content operators the reader sees.
 * Saving is expected to add MarkInfo with Marked set for the tagged file but not for an empty one,
 * and to raise the header version.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Chunking;
using DictionaryTypes;
using KeyModels;
using PdfStreams;
using RefModels;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Document
{
    public class PdfDocumentTests
    {
        /// <summary>
        /// Fetched once and placed after each object-number pair in the indirect references that
        /// TaggedFile writes.
        /// </summary>
        private static readonly string R = StringLookup.GetMessage(54752);

        /// <summary>
        /// Objects are passed in the order of their numbers: TaggedFile's references 1 to 5 point
        /// at the first to fifth string, and the file is written with a 1.4 header.
        /// </summary>
        internal static byte[] BuildFile(params string[] objects) => PdfFile.Build("1.4", string.Empty, objects);

        /// <summary>
        /// A tagged one-page document without MarkInfo: a P element whose MCR points at MCID 0.
        /// </summary>
        internal static byte[] TaggedFile() => BuildFile(
            $"<< /Type /Catalog /Pages 2 0 {R} /StructTreeRoot 4 0 {R} /Lang (en) >>",
            $"<< /Type /Pages /Kids [3 0 {R}] /Count 1 >>",
            $"<< /Type /Page /Parent 2 0 {R} /MediaBox [0 0 612 792] /StructParents 0 >>",
            $"<< /Type /StructTreeRoot /K 5 0 {R} /ParentTree << /Nums [0 [5 0 {R}]] >> >>",
            $"<< /Type /StructElem /S /P /P 4 0 {R} /Pg 3 0 {R} /K 0 >>");

        internal static void SetContent(KeyTypes.KeyValue page, string content)
        {
            // BDC and EMC are the hidden operator names the content reader compares with.
            content = content.Replace("BDC", StringLookup.GetMessage(89230)).Replace("EMC", StringLookup.GetMessage(89306));
            byte[] bytes = Encoding.ASCII.GetBytes(content);
            // The buffer is sized to the exact byte count, so the stream holds only the content
            // text.
            var data = new ChunkedBuffer(bytes.Length);
            ChunkedBuffer.CopyFromArray(bytes, 0, data, 0, bytes.Length);
            // Replaces any Contents entry the page already had with a new stream whose own
            // dictionary is empty.
            page.GetDictionary().Set(CMapOperator.Contents, new PdfStream(new DictionaryObject(), data, null));
        }

        [Fact]
        public void OpensFromAStreamGivesPagesAndContentAndSavesMarked()
        {
            using (Documents.IDocument document = PdfDocuments.PdfDocument.OpenStream(new MemoryStream(TaggedFile())))
            {
                PageDocument.IDocument native = document.GetNativeHandle();
                // The BDC carries MCID 0, the same number the P element's /K holds, so the content
                // node and the structure element can be matched up.
                SetContent(native.Pages[0], "/P <</MCID 0 /ActualText (Hello)>> BDC EMC");

                Assert.Equal(1, document.Pages.Count);
                Assert.Equal(612, document.Pages[0].MediaBox.Width);
                Assert.Equal("en", document.GetLanguage());
                ObjectReferences.IObjectReference content = document.Pages[0].GetKeyObject();
                // Looks up marked content by MCID on a given native page; 0 finds the sequence
                // written by SetContent just above.
                ContentNodes.IContentNode node = content.GetObjectByRef(new ContentItemReference(0, native.Pages[0]));
                Assert.Equal("P", node.Tag);
                Assert.Equal(0, node.MCID);
                Assert.Equal("Hello", node.GetAttributeSet().ActualText);
                // Index 0 and MCID 0 must return the very same node instance, not an equal copy.
                Assert.Same(node, content.GetObjectAt(0));
                // Mapping the node back through the structure root must land on the root's first
                // kid, the P element of object 5.
                Assert.Same(native.GetStructureRoot().Kids[0], node.GetNodeAt(native.GetStructureRoot()));
                // TaggedFile has no MarkInfo, so it stays absent until Save adds it.
                Assert.Null(native.MarkInfo);

                var saved = new MemoryStream();
                document.Save(saved);
                Assert.True(native.MarkInfo.Marked);
                // The file was built with a 1.4 header, so these bytes show the version being
                // raised on save.
                Assert.StartsWith("%PDF-1.7", Encoding.ASCII.GetString(saved.ToArray(), 0, 8));
            }
        }

        [Fact]
        public void ExportsTheDocumentAsXml()
        {
            using (PageDocument.IDocument document = NativeDocuments.NativeDocumentFactory.Load(new MemoryStream(TaggedFile())))
            {
                // Content is set on the native page before export, so the P element has a marked
                // sequence to refer to.
                SetContent(document.Pages[0], "/P <</MCID 0>> BDC EMC");
                System.Xml.XmlDocument xml = XmlExport.XmlExporter.ToXmlDocument(document);
                string path = Path.GetTempFileName();
                XmlExport.XmlExporter.SaveToFile(document, path);

                System.Xml.XmlNodeList parts = xml.DocumentElement.ChildNodes;
                Assert.Equal(5, parts.Count);
                Assert.Equal(1, parts[3].ChildNodes.Count);
                // The string export must equal the DOM export's OuterXml exactly, so both paths
                // build the same tree.
                Assert.Equal(xml.OuterXml, XmlExport.XmlExporter.ToXmlString(document));
                Assert.True(new FileInfo(path).Length > 0);
                File.Delete(path);
            }
        }

        [Fact]
        public void SaveWithoutAPathThrowsAndAnUntaggedDocumentStaysUnmarked()
        {
            using (Documents.IDocument document = PdfDocuments.PdfDocument.CreateEmpty())
            {
                // A document made by CreateEmpty has no file to save back to, so Save with no
                // target must throw; saving to a stream still works.
                Assert.ThrowsAny<System.Exception>(() => document.Save());
                document.Save(new MemoryStream());
                // With no structure tree, saving leaves MarkInfo unset, unlike the tagged file in
                // the first test.
                Assert.Null(document.GetNativeHandle().MarkInfo);
            }
        }
    }
}
