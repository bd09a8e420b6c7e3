/*
 * Builds font dictionaries from PDF text, turns each into a FontProgramBase and checks its text
 * decoding, widths, CIDs and font flags. PdfObjectFont keeps the dictionary object and its program
 * side by side, so a test can add entries such as CMap streams to the dictionary and then query
 * the program. Widths are expected in text-space units, the dictionary values divided by 1000, and
 * text lookup tries ToUnicode first, falling back to the encoding for codes it lacks.
 */
using System.Text;
using CMapEncodingNames = KeyModels.CMapOperator;
using DictionaryTypes;
using FontMetrics;
using Text;
using Xunit;
using static WELRENIX.Tests.Fonts.FontObjects;

namespace WELRENIX.Tests.Fonts
{
    public class FontTests
    {
        [Fact]
        public void SimpleFontGivesTextAndWidthsOfItsCodes()
        {
            PdfObjectFont font = Font("<< /Type /Font /Subtype /TrueType /BaseFont /MyFont /FirstChar 65 /LastChar 67 /Widths [722 667 611] " +
                "/FontDescriptor << /FontBBox [-100 -200 1000 900] /MissingWidth 250 /FontFile2 << >> >> " +
                "/Encoding << /BaseEncoding /WinAnsiEncoding /Differences [66 /eacute] >> >>");

            // 41 is A under WinAnsi, 42 is overridden by Differences to e acute, and 80 is the
            // WinAnsi euro.
            Assert.True(font.Program.TryBytesToString(new byte[] { 0x41, 0x42, 0x80 }, out string text));
            Assert.Equal("A\u00E9\u20AC", text);
            // 42 is 66, the second code after FirstChar 65, so it takes Widths[1] = 667, scaled to
            // 0.667.
            Assert.Equal(0.667, font.Program.GetWidth(new CharacterCode(0x42u, 1)));
            // 30 is below FirstChar, so MissingWidth 250 from the descriptor applies.
            Assert.Equal(0.25, font.Program.GetWidth(new CharacterCode(0x30u, 1)));
            // The FontBBox bottom of -200, scaled by 1/1000.
            Assert.Equal(-0.2, font.Program.FontBox.GetBottom());
            // The descriptor has a FontFile2 entry, even an empty one.
            Assert.True(font.Program.IsEmbedded);
        }

        [Fact]
        public void CidFontGivesTextAndWidthsThroughItsCMaps()
        {
            PdfObjectFont font = Font("<< /Type /Font /Subtype /Type0 /BaseFont /ABCDEF+MyCid " +
                "/DescendantFonts [<< /Subtype /CIDFontType2 /DW 1000 /W [1 [500 600] 10 20 300] " +
                "/CIDSystemInfo << /Registry (Adobe) /Ordering (Identity) /Supplement 0 >> /FontDescriptor << /FontBBox [0 0 1000 1000] >> >>] >>");
            DictionaryObject dictionary = font.Object.GetPdfObject();
            // Codes 0000-00FF give CIDs from 0 and codes 0100-01FF CIDs from 1000; the assertions
            // expect this and the ToUnicode below to apply though both are set after Font built
            // the program.
            dictionary.Set(CMapEncodingNames.Encoding2, Stream(CMap("<0000> <FFFF> " + CodeSpaceRange, "<0000> <00FF> 0 <0100> <01FF> 1000 " + CidRange)));
            dictionary.Set(CMapEncodingNames.ToUnicode, Stream(CMap("<0000> <FFFF> " + CodeSpaceRange, "<0001> <0041> <0002> <0042> " + BfChar)));

            // The two-byte codespace splits the six bytes into codes 0001, 0002 and 0105.
            Assert.True(font.Program.TryBytesToCharCodes(new byte[] { 0, 1, 0, 2, 1, 5 }, out CharacterCode[] codes));
            Assert.Equal(3, codes.Length);
            Assert.True(font.Program.TryCharCodesToString(new[] { codes[0], codes[1] }, out string text));
            Assert.Equal("AB", text);
            // W gives CIDs 1 and 2 widths 500 and 600 and CIDs 10 to 20 width 300, so code 11
            // gives 0.3; CID 1005 is in neither, so DW 1000 gives 1.0.
            Assert.Equal(new[] { 0.5, 0.6, 0.3, 1.0 }, new[] { font.Program.GetWidth(codes[0]), font.Program.GetWidth(codes[1]), font.Program.GetWidth(new CharacterCode(11u, 2)), font.Program.GetWidth(codes[2]) });
            Assert.True(font.Program.TryCharCodeToUInt(codes[2], out uint cid));
            // 0105 is 5 past 0100, so its CID is 1000 + 5.
            Assert.Equal(1005u, cid);
            // The six capital letters and plus sign before the name in BaseFont mark a subset
            // font.
            Assert.True(font.Program.IsSubsetFont());
        }

        [Theory]
        [InlineData("Helvetica", 0x41, 0.667)]
        [InlineData("Helvetica", 0xE9, 0.556)]
        [InlineData("Times-Bold", 0x97, 1.0)]
        [InlineData("Courier", 0xFC, 0.6)]
        [InlineData("Times-Roman", 0xA9, 0.76)]
        public void StandardFontsUseBuiltInWidthsThroughTheirEncoding(string baseFont, int code, double width)
        {
            EncodedFontMetrics metrics = EncodedFontMetrics.Create(CMapEncodingNames.Get(baseFont), CMapEncodingNames.WinAnsiEncoding);

            Assert.Equal(width, metrics.GetWidth(new CharacterCode((uint)code, 1)), 3);
        }

        [Fact]
        public void StandardFontWithoutDescriptorUsesBuiltInWidths()
        {
            PdfObjectFont font = Font("<< /Type /Font /Subtype /Type1 /BaseFont /Arial,Bold /FirstChar 32 /LastChar 32 /Widths [100] >>");

            // The font has no descriptor and Widths cover only code 32, so A takes its width from
            // built-in metrics; 0.722 matches the standard Helvetica-Bold width of A.
            Assert.Equal(0.722, font.Program.GetWidth(new CharacterCode(0x41u, 1)), 3);
        }

        /// <summary>
        /// The names follow the glyph-naming rules: uni with groups of four hex digits, u with one
        /// code point, underscores joining components, and a suffix after a period ignored.
        /// </summary>
        [Theory]
        [InlineData("/uni00410042", "AB")]
        [InlineData("/u1F600", "\U0001F600")]
        [InlineData("/f_i", "fi")]
        [InlineData("/a.sc", "a")]
        [InlineData("/Euro", "\u20AC")]
        public void DifferencesNamesGiveText(string glyphName, string expected)
        {
            PdfObjectFont font = Font("<< /Type /Font /Subtype /Type1 /BaseFont /MyFont /FirstChar 0 /LastChar 0 /Widths [500] " +
                "/FontDescriptor << /FontBBox [0 0 1000 1000] >> /Encoding << /Differences [1 " + glyphName + "] >> >>");

            // Code 1 is the one code that Differences names.
            Assert.True(font.Program.TryBytesToString(new byte[] { 1 }, out string text));
            Assert.Equal(expected, text);
        }

        [Fact]
        public void ToUnicodeComesBeforeTheEncoding()
        {
            PdfObjectFont font = Font("<< /Type /Font /Subtype /Type1 /BaseFont /MyFont /FirstChar 0 /LastChar 0 /Widths [500] " +
                "/FontDescriptor << /FontBBox [0 0 1000 1000] >> /Encoding /WinAnsiEncoding >>");
            // ToUnicode maps 41 to x and 42 to y, where WinAnsi alone would give A and B.
            font.Object.GetPdfObject().Set(CMapEncodingNames.ToUnicode, Stream(CMap("<00> <FF> " + CodeSpaceRange, "<41> <42> <0078> " + BfRange)));

            Assert.True(font.Program.TryBytesToString(new byte[] { 0x42, 0x43 }, out string text));
            // 42 comes from ToUnicode as y; 43 has no ToUnicode entry and falls back to WinAnsi C.
            Assert.Equal("yC", text);
            Assert.True(font.Program.TryCharToCharCode('x', out CharacterCode code));
            // The reverse lookup also goes through ToUnicode, so x maps back to 41.
            Assert.Equal(0x41u, code.Decimal);
        }

        private static PdfObjectFont Font(string dictionary)
        {
            // The dictionary is parsed, wrapped as a font object, and its program is built from
            // that object.
            PdFont font = PdFont.CreateFromPOS(Parse(dictionary));
            return new PdfObjectFont(font, FontProgramBase.FromPdFont(font));
        }

        private sealed class PdfObjectFont
        {
            public PdfObjectFont(PdFont fontObject, FontProgramBase program)
            {
                Object = fontObject;
                Program = program;
            }

            public PdFont Object { get; }

            public FontProgramBase Program { get; }
        }
    }
}
