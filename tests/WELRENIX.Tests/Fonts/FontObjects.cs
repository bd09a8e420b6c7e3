using System.IO;
using System.Text;
using Chunking;
using Decoding;
using DictionaryTypes;
using ObjectTypes;
using PdfStreams;
using ResourceKeys;

namespace WELRENIX.Tests.Fonts
{
    /// <summary>
    /// Builds font dictionaries and CMaps for the font tests.
    /// </summary>
    internal static class FontObjects
    {
        public static string BeginCMap => StringLookup.GetMessage(-1025251250 ^ -1025340324);
        public static string EndCMap => StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950676535);
        public static string Def => StringLookup.GetMessage(-371769262 ^ -371841944);
        public static string CodeSpaceRange => StringLookup.GetMessage(-342315291 ^ -342242655);
        public static string CidChar => StringLookup.GetMessage(589174110 ^ 589263156);
        public static string CidRange => StringLookup.GetMessage(unchecked(-(-871608256)) ^ 871549762);
        public static string BfChar => StringLookup.GetMessage(-107796436 ^ -107852624);
        public static string BfRange => StringLookup.GetMessage(2035183658 ^ 2035225752);

        /// <summary>
        /// A PDF object written in PDF syntax, read by the program's decoder.
        /// </summary>
        public static PdfObject Parse(string text)
        {
            return new ObjectDecoder(new MemoryStream(Encoding.ASCII.GetBytes(text))).ReadValue(null, 0u, 0u, true);
        }

        public static PdfStream Stream(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            ChunkedBuffer buffer = new ChunkedBuffer(bytes.Length);
            ChunkedBuffer.CopyFromArray(bytes, 0, buffer, 0L, bytes.Length);
            return new PdfStream(new DictionaryObject(), buffer, null);
        }

        /// <summary>
        /// A CMap whose body lines each end with the operator that ends that section.
        /// </summary>
        public static string CMap(params string[] body)
        {
            return BeginCMap + "\n" + string.Join("\n", body) + "\n" + EndCMap + "\n";
        }
    }
}
