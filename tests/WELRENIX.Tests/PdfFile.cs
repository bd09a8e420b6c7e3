/*
 * Writes the objects in order into a memory stream, recording each one's byte offset. It then
 * writes a cross-reference table with a free entry for object 0 and one in-use entry per object,
 * and a trailer whose Size also counts object 0; startxref gives the table's own offset.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ResourceKeys;

namespace WELRENIX.Tests
{
    /// <summary>
    /// PDF bytes for tests: objects numbered from 1 (object 1 is the catalog), an xref table and a
    /// trailer. Keywords the parser compares with hidden strings are written as those calls give.
    /// </summary>
    internal static class PdfFile
    {
        private static readonly string Obj = StringLookup.GetMessage(70834);
        private static readonly string EndObj = StringLookup.GetMessage(70896);
        private static readonly string R = StringLookup.GetMessage(54752);
        private static readonly string Xref = StringLookup.GetMessage(1410085979 ^ 1410146149);
        private static readonly string Trailer = StringLookup.GetMessage(1795043136 ^ 1795097832);
        private static readonly string InUse = StringLookup.GetMessage(-1824035525 ^ -1824111823);
        private static readonly string Free = StringLookup.GetMessage(65565121 ^ 65626065);

        internal static byte[] Build(string version, string trailerEntries, params string[] objects)
        {
            var file = new MemoryStream();
            var offsets = new List<long>();
            // Code page 28591 writes each character up to U+00FF as one byte, so string lengths
            // and stream positions agree.
            void Put(string text) { byte[] b = Encoding.GetEncoding(28591).GetBytes(text); file.Write(b, 0, b.Length); }
            Put($"%PDF-{version}\n");
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(file.Position);
                Put($"{i + 1} 0 {Obj}\n{objects[i]}\n{EndObj}\n");
            }
            long xref = file.Position;
            Put($"{Xref}\n0 {objects.Length + 1}\n0000000000 65535 {Free} \n");
            foreach (long offset in offsets)
            {
                // Offsets are padded to ten digits to keep every xref entry the same width; offset
                // 9, for example, becomes 0000000009.
                Put($"{offset:D10} 00000 {InUse} \n");
            }
            // trailerEntries follows R with no space between them, so callers start it with one.
            Put($"{Trailer}\n<< /Size {objects.Length + 1} /Root 1 0 {R}{trailerEntries} >>\nstartxref\n{xref}\n%%EOF\n");
            return file.ToArray();
        }
    }
}
