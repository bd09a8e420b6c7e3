/*
 * Exercises the object parser, the stream filters and the predictors directly, without building
 * whole files. Parse runs an ObjectDecoder over Latin-1 bytes, gives it an object cache store so
 * that indirect references can be read, and reads one value. Buffer copies a byte array into a
 * ChunkedBuffer for the codecs. The tests pair inputs with decoded results, check that encoding
 * then decoding gives back the original bytes, and expect malformed input to raise
 * DecodeException.
 */
using System.IO;
using System.Text;
using CacheStores;
using Chunking;
using DecodeErrors;
using Decoding;
using DictionaryTypes;
using FilterCodecFactories;
using Filters;
using KeyModels;
using ObjectTypes;
using FilterNames;
using PdfStreams;
using Xunit;

namespace WELRENIX.Tests.Core
{
    public class SyntaxRulesTests
    {
        private static PdfObject Parse(string text)
        {
            // Code page 28591 is ISO-8859-1, which maps each char from 0 to 255 to one byte of the
            // same value, so the text reaches the decoder byte for byte.
            var decoder = new ObjectDecoder(new MemoryStream(Encoding.GetEncoding(28591).GetBytes(text)));
            // Without this store, reading a reference throws, as AReferenceNeedsAStore shows.
            decoder.ObjectReferences(new ObjectCacheStore());
            return decoder.ReadValue(null, 1u, 0u);
        }

        private static ChunkedBuffer Buffer(byte[] data)
        {
            // The buffer is exactly the size of the data and is filled from offset 0, so a codec
            // can read the whole range from 0 to data.Length.
            var buffer = new ChunkedBuffer(data.Length);
            ChunkedBuffer.CopyFromArray(data, 0, buffer, 0L, data.Length);
            return buffer;
        }

        /// <summary>
        /// A # followed by two hex digits stands for that byte, so #20 becomes a space and #2f a
        /// slash. A delimiter such as ) ends a name, and a lone / gives the empty name; Assert.Same
        /// requires the very instance that CMapOperator.Get returns.
        /// </summary>
        [Theory]
        [InlineData("/A#20B#2f", "A B/")]
        [InlineData("/Name)", "Name")]
        [InlineData("/", "")]
        public void NamesDecodeHashEscapes(string text, string name)
        {
            Assert.Same(CMapOperator.Get(name), Parse(text).AsName().Symbol);
        }

        /// <summary>
        /// The rows cover these cases: balanced parentheses kept as text; backslash escapes; octal
        /// escapes of up to three digits (\101 is A, \60 is 0, \061 then 8 gives 1 and 8); a
        /// backslash before a line end, which drops that line end; bare CR LF and CR, both read as
        /// LF; an unknown escape, which drops the backslash; and a hex string with an odd last
        /// digit padded with 0 (4 becomes 0x40, an @).
        /// </summary>
        [Theory]
        [InlineData("(a(b)c)", "a(b)c")]
        [InlineData("(\\(\\)\\\\\\n\\r\\t\\b\\f)", "()\\\n\r\t\b\f")]
        [InlineData("(\\101\\60\\0618)", "A018")]
        [InlineData("(line\\\r\nmore\r\nend\rx)", "linemore\nend\nx")]
        [InlineData("(\\q)", "q")]
        [InlineData("<41 42\n4>", "AB@")]
        public void StringsDecodeTheirEscapes(string text, string value)
        {
            Assert.Equal(Encoding.GetEncoding(28591).GetBytes(value), Parse(text).AsString().GetBytes());
        }

        /// <summary>
        /// A leading sign is allowed on either kind of number, and a period anywhere, even at the
        /// start or end, makes the value a real. Values are compared to 12 decimal places.
        /// </summary>
        [Theory]
        [InlineData("42", true, 42)]
        [InlineData("-17", true, -17)]
        [InlineData("+7", true, 7)]
        [InlineData("-1.5", false, -1.5)]
        [InlineData(".25", false, 0.25)]
        [InlineData("3.", false, 3.0)]
        [InlineData("0.00000001", false, 1E-08)]
        [InlineData("-0.12345678901", false, -0.12345678901)]
        public void NumbersAreIntegersOrReals(string text, bool integer, double value)
        {
            PdfObject number = Parse(text);
            Assert.Equal(integer, number.IsInt32());
            Assert.Equal(value, number.AsNumber().ToDouble(), 12);
        }

        [Fact]
        public void IncrementAndDecrementLeaveTheOperandAsItWas()
        {
            var real = new Asn1Values.RealValue(1.5);
            var integer = new PdfIntegers.PdfInteger(5);
            // The tuple copies the two references before the operators run. Because ++ and --
            // return a new object and rebind the variable, the saved references still read the old
            // values.
            var (realBefore, integerBefore) = (real, integer);
            real++;
            integer--;
            Assert.Equal((1.5, 2.5), (realBefore.GetValue(), real.GetValue()));
            Assert.Equal((5, 4), (integerBefore.GetValue(), integer.GetValue()));
        }

        [Fact]
        public void ContainersNestAndKeepReferences()
        {
            string r = PdfFileReadingTests.R;
            // A % comment runs to the end of its line, so /E 2 on the next line is still read; the
            // inner dictionary holds a reference to object 5.
            var dictionary = (DictionaryObject)Parse($"<< /A [1 [2 (x)] << /B /C /D 5 0 {r} >>] % note\n /E 2 >>");
            var array = dictionary.LookupArray(CMapOperator.Get("A"));
            Assert.Equal(3, array.Count);
            // Get(1) is the nested array [2 (x)], and its element at index 1 is the string x.
            Assert.Equal("x", array.Get(1).AsArray().Get(1).AsString().ASCIIString);
            DictionaryObject inner = array.HuuzgbuGX9(2);
            Assert.Same(CMapOperator.Get("C"), inner.LookupName(CMapOperator.Get("B")).Symbol);
            Assert.True(inner.GetRaw(CMapOperator.Get("D")).IsIndirect());
            Assert.Equal(2, dictionary.Get(CMapOperator.Get("E")).GetInt32());
        }

        /// <summary>
        /// The rows are, in order: a # without two hex digits, a non-hex digit after #, a non-hex
        /// digit in a hex string, an unclosed literal string, a stray closing parenthesis, a lone
        /// &gt; inside a dictionary, and a dictionary key that is not a name.
        /// </summary>
        [Theory]
        [InlineData("/A#2")]
        [InlineData("/A#G0")]
        [InlineData("<4G>")]
        [InlineData("(open")]
        [InlineData(")")]
        [InlineData("<< /A 1 > >>")]
        [InlineData("<< 1 2 >>")]
        public void MalformedSyntaxThrows(string text)
        {
            Assert.Throws<DecodeException>(() => Parse(text));
        }

        [Fact]
        public void AReferenceNeedsAStore()
        {
            // ObjectReferences is never called on this decoder, so it has no store and reading the
            // reference must throw.
            var decoder = new ObjectDecoder(new MemoryStream(Encoding.ASCII.GetBytes("1 0 " + PdfFileReadingTests.R)));
            Assert.Throws<DecodeException>(() => decoder.ReadValue(null, 1u, 0u));
        }

        [Theory]
        [InlineData("FlateDecode")]
        [InlineData("LZWDecode")]
        [InlineData("ASCIIHexDecode")]
        [InlineData("ASCII85Decode")]
        [InlineData("RunLengthDecode")]
        [InlineData("DCTDecode")]
        public void CodecsRoundTrip(string filter)
        {
            // Every seventh byte is zero and the others are i * 31 / 5 cast to a byte, so the data
            // has both repeats and varied bytes: for i = 5 the byte is 31, and for i = 7 it is 0.
            var data = new byte[5000];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(i % 7 == 0 ? 0 : i * 31 / 5);
            }
            // The FilterEntry carries only the filter name, with null parameters, and one codec
            // instance both encodes and decodes.
            using (var codec = FilterCodecFactory.Create(new FilterEntry(new FilterName(CMapOperator.Get(filter)), null)))
            {
                ChunkedBuffer encoded = codec.Encode(Buffer(data), 0L, data.Length);
                Assert.Equal(data, PdfFileReadingTests.ToArray(codec.Decode(encoded, 0L, encoded.Length)));
            }
        }

        /// <summary>
        /// An odd final hex digit is padded with 0, so 6 gives 0x60, a backquote. In ASCII85, z
        /// stands for four zero bytes. In run-length data, a length byte n below 128 copies the
        /// next n+1 bytes, 253 repeats the following byte 257 - 253 = 4 times, and 128 ends the
        /// data, so the rest is ignored.
        /// </summary>
        [Theory]
        [InlineData("ASCIIHexDecode", "48 65 6c 6C 6>", "Hell`")]
        [InlineData("ASCII85Decode", "9jqo^z/c~>", "Man \0\0\0\0.")]
        [InlineData("RunLengthDecode", "\u0002abc\u00fdz\u0080ignored", "abczzzz")]
        [InlineData("LZWDecode", "\u0080\u000b\u0060\u0050\u0022\u000c\u000c\u0085\u0001", "-----A---B")]
        public void CodecsDecodeKnownData(string filter, string encoded, string plain)
        {
            var latin1 = Encoding.GetEncoding(28591);
            using (var codec = FilterCodecFactory.Create(new FilterEntry(new FilterName(CMapOperator.Get(filter)), null)))
            {
                byte[] data = latin1.GetBytes(encoded);
                Assert.Equal(plain, latin1.GetString(PdfFileReadingTests.ToArray(codec.Decode(Buffer(data), 0L, data.Length))));
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(10)]
        [InlineData(11)]
        [InlineData(12)]
        [InlineData(13)]
        [InlineData(14)]
        [InlineData(15)]
        public void PredictorsRoundTrip(int predictor)
        {
            // Predictor 1 means no prediction, 2 is the TIFF predictor and 10 to 15 are the PNG
            // ones; with Columns 5, the 15 bytes form three rows.
            var parameters = (DictionaryObject)Parse($"<< /Predictor {predictor} /Columns 5 >>");
            byte[] data = { 10, 200, 30, 40, 250, 11, 199, 35, 38, 255, 0, 5, 3, 90, 128 };
            // Encoding and decoding use the same parameters dictionary, so both sides agree on the
            // row width.
            ChunkedBuffer encoded = FilterCodec.Encode(Buffer(data), parameters);
            Assert.Equal(data, PdfFileReadingTests.ToArray(FilterCodec.Decode(encoded, parameters)));
        }

        [Fact]
        public void PngRowsFollowTheirOwnFilterByte()
        {
            // With Columns 2, each row is a filter byte plus two data bytes, giving four rows. Sub
            // gives 10 and 5+10 = 15. Up adds the row above to give 11 and 16. Average gives
            // 2+(0+11)/2 = 7 and 2+(7+16)/2 = 13. Paeth picks the byte above, giving 7 and 13.
            var parameters = (DictionaryObject)Parse("<< /Predictor 15 /Columns 2 >>");
            byte[] data = { 1, 10, 5, 2, 1, 1, 3, 2, 2, 4, 0, 0 };
            Assert.Equal(new byte[] { 10, 15, 11, 16, 7, 13, 7, 13 }, PdfFileReadingTests.ToArray(FilterCodec.Decode(Buffer(data), parameters)));
            // Predictor 9 is not one of the defined values, so decoding with it must throw.
            Assert.ThrowsAny<System.Exception>(() => FilterCodec.Decode(Buffer(data), (DictionaryObject)Parse("<< /Predictor 9 >>")));
        }

        [Fact]
        public void ADamagedStreamHasNoData()
        {
            var dictionary = (DictionaryObject)Parse("<< /Filter /FlateDecode >>");
            // The Flate data here is damaged, so GetDecodedData must return null instead of
            // throwing; an unknown filter name must give null in the same way.
            var stream = new PdfStream(dictionary, Buffer(new byte[] { 0x78, 0x9C, 0xFF, 0xFF, 0x00, 0x12 }), null);
            Assert.Null(stream.GetDecodedData());
            var unknown = new PdfStream((DictionaryObject)Parse("<< /Filter /NoSuchDecode >>"), Buffer(new byte[] { 1 }), null);
            Assert.Null(unknown.GetDecodedData());
        }

        [Fact]
        public void AStreamLongerThanTheFileThrows()
        {
            // The dictionary declares /Length 50, but far fewer bytes follow before the input
            // ends, so reading the tagged object must throw.
            string text = $"1 0 {PdfFileReadingTests.Obj}\n<< /Length 50 >>\n{PdfFileReadingTests.Stream}\nshort\nendstream\n{PdfFileReadingTests.EndObj}";
            var decoder = new ObjectDecoder(new MemoryStream(Encoding.ASCII.GetBytes(text)));
            Assert.Throws<DecodeException>(() => decoder.ReadTaggedValue());
        }
    }
}
