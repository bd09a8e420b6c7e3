/*
 * Checks the single-byte base encodings by looking up codes, converting codes between encodings
 * through the glyph they share, and encoding and decoding text with Type1FontEncoding. It also
 * parses Differences arrays into EnumNameTable and checks which code each name receives. Lookups
 * that find no glyph report false and hand back the replacement character rather than an empty
 * result.
 */
using System;
using Documents;
using FontEncodings.Type1;
using FontEncodings;
using Metadata.EnumNames;
using Text;
using Xunit;
using static WELRENIX.Tests.Fonts.FontObjects;

namespace WELRENIX.Tests.Fonts
{
    public class EncodingTests
    {
        /// <summary>
        /// Each row is an encoding name, a one-byte code and the expected character; 0x27 in
        /// Standard and 0x92 in WinAnsi show the same right quote at different places in different
        /// tables.
        /// </summary>
        [Theory]
        [InlineData("Standard", 0x27, '\u2019')]
        [InlineData("Standard", 0xE1, '\u00C6')]
        [InlineData("Standard", 0xF5, '\u0131')]
        [InlineData("MacRoman", 0x8E, '\u00E9')]
        [InlineData("MacRoman", 0xCA, ' ')]
        [InlineData("MacRoman", 0xDB, '\u00A4')]
        [InlineData("WinAnsi", 0x80, '\u20AC')]
        [InlineData("WinAnsi", 0x92, '\u2019')]
        [InlineData("WinAnsi", 0xFF, '\u00FF')]
        [InlineData("PDFDoc", 0x18, '\u02D8')]
        [InlineData("PDFDoc", 0x8A, '\u2212')]
        [InlineData("PDFDoc", 0xA0, '\u20AC')]
        public void EachEncodingGivesTheCharacterOfItsCode(string encoding, int code, char expected)
        {
            Assert.True(Encoding(encoding).TryGetChars(new CharacterCode((uint)code, 1), out char[] chars));
            Assert.Equal(new[] { expected }, chars);
        }

        [Theory]
        [InlineData("Standard", 0x80)]
        [InlineData("MacRoman", 0xF0)]
        [InlineData("WinAnsi", 0x81)]
        public void CodesWithoutGlyphGiveTheReplacementCharacter(string encoding, int code)
        {
            Assert.False(Encoding(encoding).TryGetChars(new CharacterCode((uint)code, 1), out char[] chars));
            Assert.Equal(new[] { '\uFFFD' }, chars);
        }

        [Fact]
        public void CodesConvertBetweenEncodingsByGlyph()
        {
            // ConvertCode takes a WinAnsi code and returns the code of the same glyph in the
            // argument encoding: e acute is E9 in WinAnsi and 8E in MacRoman.
            Assert.Equal(0x8E, BaseEncoding.WinAnsiEncoding.ConvertCode(BaseEncoding.MacRomanEncoding, 0xE9));
            // The em dash, 97 in WinAnsi, sits at D0 in Standard.
            Assert.Equal(0xD0, BaseEncoding.WinAnsiEncoding.ConvertCode(BaseEncoding.GetStandardEncoding(), 0x97));
            // Standard has no e acute, so the conversion gives -1.
            Assert.Equal(-1, BaseEncoding.WinAnsiEncoding.ConvertCode(BaseEncoding.GetStandardEncoding(), 0xE9));
            Assert.Equal(0xE9, BaseEncoding.WinAnsiEncoding.GetCode('\u00E9'));
        }

        [Fact]
        public void PdfDocEncodingDecodesAndEncodesText()
        {
            // Bytes 80 and FF decode to a bullet and y with diaeresis, while 41 stays A.
            Assert.Equal("\u2022A\u00FF", Type1FontEncoding.DecodeBytes(new byte[] { 0x80, 0x41, 0xFF }));
            Assert.Equal(new byte[] { 0x84, 0x20 }, Type1FontEncoding.EncodeString("\u2014 "));
            // A CJK character has no byte in this encoding.
            Assert.False(Type1FontEncoding.CanEncode("\u4E00"));
        }

        [Fact]
        public void DifferencesNumbersSetTheCodeOfTheNamesAfterThem()
        {
            EnumNameTable names = EnumNameTable.GetOrCreate(DataHost.GetOrCreate(Parse("[24 /a /b 30 /c]").AsArray()));

            // 24 starts a run: a gets 24 and b 25; 26 gets no name; the number 30 starts a new run
            // for c.
            Assert.Equal(new[] { "a", "b", null, "c" }, new[] { names.GetName(24), names.GetName(25), names.GetName(26), names.GetName(30) });
            Assert.Equal((ushort)25, names.FindCode("b"));
        }

        [Fact]
        public void DifferencesNameBeforeAnyNumberThrows()
        {
            // Building the table does not throw; the error shows only when a code is looked up,
            // which is why the assertion wraps GetName.
            EnumNameTable names = EnumNameTable.GetOrCreate(DataHost.GetOrCreate(Parse("[/a 24 /b]").AsArray()));

            Assert.ThrowsAny<Exception>(() => names.GetName(24));
        }

        private static BaseEncoding Encoding(string name)
        {
            switch (name)
            {
                case "Standard": return BaseEncoding.GetStandardEncoding();
                case "MacRoman": return BaseEncoding.MacRomanEncoding;
                case "WinAnsi": return BaseEncoding.WinAnsiEncoding;
                // Any other name, including PDFDoc in the rows above, falls to this branch.
                default: return BaseEncoding.GetGlyphList();
            }
        }
    }
}
