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
        private static readonly string Obj = StringLookup.GetMessage(70834);
        private static readonly string EndObj = StringLookup.GetMessage(70896);
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string Xref = StringLookup.GetMessage(1410085979 ^ 1410146149);
        private static readonly string Trailer = StringLookup.GetMessage(1795043136 ^ 1795097832);
        private static readonly string InUse = StringLookup.GetMessage(-1824035525 ^ -1824111823);
        private static readonly string Free = StringLookup.GetMessage(65565121 ^ 65626065);

        internal static byte[] BuildFile(params string[] objects)
        {
            var file = new MemoryStream();
            var offsets = new List<long>();
            void Put(string text) { byte[] b = Encoding.GetEncoding(28591).GetBytes(text); file.Write(b, 0, b.Length); }
            Put("%PDF-1.4\n");
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(file.Position);
                Put($"{i + 1} 0 {Obj}\n{objects[i]}\n{EndObj}\n");
            }
            long xref = file.Position;
            Put($"{Xref}\n0 {objects.Length + 1}\n0000000000 65535 {Free} \n");
            foreach (long offset in offsets)
            {
                Put($"{offset:D10} 00000 {InUse} \n");
            }
            Put($"{Trailer}\n<< /Size {objects.Length + 1} /Root 1 0 {R} >>\nstartxref\n{xref}\n%%EOF\n");
            return file.ToArray();
        }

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
            var data = new ChunkedBuffer(bytes.Length);
            ChunkedBuffer.CopyFromArray(bytes, 0, data, 0, bytes.Length);
            page.GetDictionary().Set(CMapOperator.Contents, new PdfStream(new DictionaryObject(), data, null));
        }

        [Fact]
        public void OpensFromAStreamGivesPagesAndContentAndSavesMarked()
        {
            using (Documents.IDocument document = PdfDocuments.PdfDocument.OpenStream(new MemoryStream(TaggedFile())))
            {
                PageDocument.IDocument native = document.GetNativeHandle();
                SetContent(native.Pages[0], "/P <</MCID 0 /ActualText (Hello)>> BDC EMC");

                Assert.Equal(1, document.Pages.Count);
                Assert.Equal(612, document.Pages[0].MediaBox.Width);
                Assert.Equal("en", document.GetLanguage());
                ObjectReferences.IObjectReference content = document.Pages[0].GetKeyObject();
                ContentNodes.IContentNode node = content.GetObjectByRef(new ContentItemReference(0, native.Pages[0]));
                Assert.Equal("P", node.Tag);
                Assert.Equal(0, node.MCID);
                Assert.Equal("Hello", node.GetAttributeSet().ActualText);
                Assert.Same(node, content.GetObjectAt(0));
                Assert.Null(native.MarkInfo);

                var saved = new MemoryStream();
                document.Save(saved);
                Assert.True(native.MarkInfo.Marked);
                Assert.StartsWith("%PDF-1.7", Encoding.ASCII.GetString(saved.ToArray(), 0, 8));
            }
        }

        [Fact]
        public void SaveWithoutAPathThrowsAndAnUntaggedDocumentStaysUnmarked()
        {
            using (Documents.IDocument document = PdfDocuments.PdfDocument.CreateEmpty())
            {
                Assert.ThrowsAny<System.Exception>(() => document.Save());
                document.Save(new MemoryStream());
                Assert.Null(document.GetNativeHandle().MarkInfo);
            }
        }
    }
}
