/*
 * Writes PDF files byte by byte, with header, objects, a cross-reference table or stream and
 * trailer, and reads them back with PdfDocument to check object parsing, indirect stream lengths,
 * filter decoding, compressed object streams and incremental updates. Keywords come from lookups
 * so the files use exactly what the parser compares with, and each test records byte positions
 * while writing so the offsets it stores point at the objects it wrote. Zlib builds FlateDecode
 * data by putting a zlib header ahead of DeflateStream output.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using ArrayTypes;
using DictionaryTypes;
using PdfFiles;
using KeyModels;
using PdfStrings;
using PdfStreams;
using ResourceKeys;
using Xunit;

namespace WELRENIX.Tests.Core
{
    public class PdfFileReadingTests
    {
        // Keywords the parser compares with hidden strings: the test writes what those calls give.
        internal static readonly string Obj = StringLookup.GetMessage(70834);
        internal static readonly string EndObj = StringLookup.GetMessage(70896);
        internal static readonly string Stream = StringLookup.GetMessage(70952);
        internal static readonly string R = StringLookup.GetMessage(54752);
        internal static readonly string True = StringLookup.GetMessage(1493845119 ^ 1493918623);
        internal static readonly string Null = StringLookup.GetMessage(1946879252 >> 6 ^ 30477304);
        private static readonly string Xref = StringLookup.GetMessage(1410085979 ^ 1410146149);
        private static readonly string Trailer = StringLookup.GetMessage(1795043136 ^ 1795097832);
        private static readonly string InUse = StringLookup.GetMessage(-1824035525 ^ -1824111823);
        private static readonly string Free = StringLookup.GetMessage(65565121 ^ 65626065);

        /// <summary>
        /// Writes the two-byte zlib header, then raw deflate data, then four bytes after it.
        /// </summary>
        internal static byte[] Zlib(byte[] plain)
        {
            using (var output = new MemoryStream())
            {
                output.WriteByte(0x78);
                output.WriteByte(0x9C);
                // leaveOpen true keeps output usable after the deflater is disposed, which flushes
                // the last compressed bytes before the trailing bytes are written.
                using (var deflater = new DeflateStream(output, CompressionMode.Compress, true))
                {
                    deflater.Write(plain, 0, plain.Length);
                }
                output.Write(new byte[4], 0, 4);
                return output.ToArray();
            }
        }

        private static byte[] Latin1(string text) => Encoding.GetEncoding(28591).GetBytes(text);

        [Fact]
        public void ReadsObjectsThroughTheCrossReferenceTable()
        {
            byte[] content = Encoding.ASCII.GetBytes("BT /F1 12 Tf (Hi) Tj ET");
            byte[] packed = Zlib(content);
            var file = new MemoryStream();
            var offsets = new List<long>();
            void Put(string text) { byte[] b = Latin1(text); file.Write(b, 0, b.Length); }
            // The second line is a comment of bytes above 127.
            Put("%PDF-1.7\n%\u00e2\u00e3\n");
            offsets.Add(file.Position);
            Put($"1 0 {Obj}\n<< /Type /Catalog /Pages 2 0 {R} >>\n{EndObj}\n");
            offsets.Add(file.Position);
            // Exercises a boolean, a null, escaped parentheses in a literal string, a hex string
            // read as "ABC", a negative real and a name whose #20 escape reads as a space.
            Put($"2 0 {Obj}\n<< /Kids [3 0 {R}] /Count 1 /Open {True} /None {Null} /Title (Hello \\(1\\)) /Id <414243> /Ratio -1.5 /A#20B 7 >>\n{EndObj}\n");
            offsets.Add(file.Position);
            // The stream's Length is an indirect reference to object 4, written after the stream,
            // so the reader has to resolve it.
            Put($"3 0 {Obj}\n<< /Length 4 0 {R} /Filter /FlateDecode >>\n{Stream}\n");
            file.Write(packed, 0, packed.Length);
            Put($"\nendstream\n{EndObj}\n");
            offsets.Add(file.Position);
            Put($"4 0 {Obj}\n{packed.Length}\n{EndObj}\n");
            long xref = file.Position;
            // One subsection of five entries: object 0 free with generation 65535, then one in-use
            // row per recorded offset, each padded to ten digits.
            Put($"{Xref}\n0 5\n0000000000 65535 {Free} \n");
            foreach (long offset in offsets)
            {
                Put($"{offset:D10} 00000 {InUse} \n");
            }
            Put($"{Trailer}\n<< /Size 5 /Root 1 0 {R} >>\nstartxref\n{xref}\n%%EOF\n");

            using (var document = new PdfDocument(new MemoryStream(file.ToArray())))
            {
                DictionaryObject catalog = document.GetTrailer().LookupDictionary(CMapOperator.Root);
                Assert.Same(CMapOperator.Get("Catalog"), catalog.LookupName(CMapOperator.Type).Symbol);
                DictionaryObject pages = catalog.LookupDictionary(CMapOperator.Get("Pages"));
                Assert.Equal(1, pages.LookupNumber(CMapOperator.Get("Count")).ToInt32());
                Assert.True(pages.GetBoolean(CMapOperator.Get("Open")).GetValue());
                Assert.True(pages.Get(CMapOperator.Get("None")).IsNull());
                Assert.Equal("Hello (1)", pages.LookupString(CMapOperator.Get("Title")).ASCIIString);
                Assert.Equal("ABC", pages.LookupString(CMapOperator.Get("Id")).ASCIIString);
                Assert.Equal(-1.5, pages.LookupNumber(CMapOperator.Get("Ratio")).ToDouble());
                Assert.Equal(7, pages.Get(CMapOperator.Get("A B")).GetInt32());
                // Kids[0] is object 3, the flate stream, whose decoded bytes must equal the plain
                // content.
                PdfStream page = pages.LookupArray(CMapOperator.Kids).Get(0).AsStream();
                Assert.Equal(content, ToArray(page.GetDecodedData()));
                // Object 0 is the free entry, so it gives null.
                Assert.Null(document.GetObject(0));
            }
        }

        [Fact]
        public void ReadsCompressedObjectsThroughACrossReferenceStream()
        {
            var file = new MemoryStream();
            void Put(string text) { byte[] b = Latin1(text); file.Write(b, 0, b.Length); }
            Put("%PDF-1.5\n");
            long catalogOffset = file.Position;
            Put($"1 0 {Obj}\n<< /Type /Catalog /Pages 3 0 {R} >>\n{EndObj}\n");
            // Header pairs give object 3 at offset 0 and object 4 at offset 24 past First, which
            // is the length of "<< /Count 0 /Kids [] >> " before the array.
            string objects = "<< /Count 0 /Kids [] >> [1 2.5 /X]";
            string header = "3 0 4 24 ";
            byte[] objectStream = Zlib(Encoding.ASCII.GetBytes(header + objects));
            long objectStreamOffset = file.Position;
            Put($"2 0 {Obj}\n<< /Type /ObjStm /N 2 /First {header.Length} /Length {objectStream.Length} /Filter /FlateDecode >>\n{Stream}\n");
            file.Write(objectStream, 0, objectStream.Length);
            Put($"\nendstream\n{EndObj}\n");
            long xrefOffset = file.Position;
            // Rows of W [1 2 1] (type, field 2, field 3), PNG Up predicted and deflated.
            var rows = new[]
            {
                new byte[] { 0, 0, 0, 255 },
                new byte[] { 1, (byte)(catalogOffset >> 8), (byte)catalogOffset, 0 },
                new byte[] { 1, (byte)(objectStreamOffset >> 8), (byte)objectStreamOffset, 0 },
                new byte[] { 2, 0, 2, 0 },
                new byte[] { 2, 0, 2, 1 },
                new byte[] { 1, (byte)(xrefOffset >> 8), (byte)xrefOffset, 0 },
            };
            var predicted = new List<byte>();
            for (int i = 0; i < rows.Length; i++)
            {
                // Each row starts with PNG filter type 2 (Up) and stores each byte minus the byte
                // above it, the first row minus zero; the byte cast wraps negative differences
                // modulo 256.
                predicted.Add(2);
                predicted.AddRange(rows[i].Select((b, j) => (byte)(b - (i > 0 ? rows[i - 1][j] : 0))));
            }
            byte[] xrefData = Zlib(predicted.ToArray());
            // Predictor 12 selects PNG Up prediction, and Columns 4 equals the sum of W, 1 + 2 +
            // 1.
            Put($"5 0 {Obj}\n<< /Type /XRef /Size 6 /W [1 2 1] /Root 1 0 {R} /Filter /FlateDecode /DecodeParms << /Predictor 12 /Columns 4 >> /Length {xrefData.Length} >>\n{Stream}\n");
            file.Write(xrefData, 0, xrefData.Length);
            Put($"\nendstream\n{EndObj}\nstartxref\n{xrefOffset}\n%%EOF");

            using (var document = new PdfDocument(new MemoryStream(file.ToArray())))
            {
                DictionaryObject pages = document.GetTrailer().LookupDictionary(CMapOperator.Root).LookupDictionary(CMapOperator.Get("Pages"));
                Assert.Equal(0, pages.LookupNumber(CMapOperator.Get("Count")).ToInt32());
                // Object 4 is read from index 1 of object stream 2.
                WidthArray array = document.GetObject(4).AsArray();
                Assert.Equal(2.5, array.Get(1).AsNumber().ToDouble());
                Assert.Same(CMapOperator.Get("X"), array.Get(2).AsName().Symbol);
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("From: mail\n")]
        public void AnUpdateHidesTheObjectsItReplacesOrFrees(string lead)
        {
            // Bytes before the header shift every offset the file gives, the previous section's too.
            var file = new MemoryStream();
            void Put(string text) { byte[] b = Latin1(text); file.Write(b, 0, b.Length); }
            Put(lead + "%PDF-1.4\n");
            // Subtracting the lead makes every stored offset count from the %PDF header rather
            // than from the first byte.
            long first = file.Position - lead.Length;
            Put($"1 0 {Obj}\n(old)\n{EndObj}\n");
            long second = file.Position - lead.Length;
            Put($"2 0 {Obj}\n(kept)\n{EndObj}\n");
            long third = file.Position - lead.Length;
            Put($"3 0 {Obj}\n(freed)\n{EndObj}\n");
            long xref = file.Position - lead.Length;
            Put($"{Xref}\n0 4\n0000000000 65535 {Free} \n{first:D10} 00000 {InUse} \n{second:D10} 00000 {InUse} \n{third:D10} 00000 {InUse} \n");
            Put($"{Trailer}\n<< /Size 4 >>\nstartxref\n{xref}\n%%EOF\n");
            long updated = file.Position - lead.Length;
            Put($"1 0 {Obj}\n(new)\n{EndObj}\n");
            long update = file.Position - lead.Length;
            // The update section has two one-entry subsections: object 1 moves to its new offset,
            // and object 3 becomes free with generation 1.
            Put($"{Xref}\n1 1\n{updated:D10} 00000 {InUse} \n3 1\n0000000000 00001 {Free} \n");
            // Prev links to the first section, from which object 2 is still read.
            Put($"{Trailer}\n<< /Size 4 /Prev {xref} >>\nstartxref\n{update}\n%%EOF\n");

            using (var document = new PdfDocument(new MemoryStream(file.ToArray())))
            {
                // The updated object 1 wins, object 2 comes from the earlier section, freed object
                // 3 is null, and object 2 has no generation 1.
                Assert.Equal("new", document.GetObject(1).AsString().ASCIIString);
                Assert.Equal("kept", document.GetObject(2).AsString().ASCIIString);
                Assert.Null(document.GetObject(3));
                Assert.Null(document.GetObject(2, 1));
            }
        }

        /// <summary>
        /// Copies the buffer's whole length into a new array.
        /// </summary>
        internal static byte[] ToArray(Chunking.ChunkedBuffer buffer)
        {
            var data = new byte[buffer.Length];
            Chunking.ChunkedBuffer.CopyToArray(buffer, 0, data, 0, data.Length);
            return data;
        }
    }
}
