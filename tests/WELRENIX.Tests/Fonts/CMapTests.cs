/*
 * Parses CMap text through CMapReader and checks what the resulting CharacterMap answers: how
 * codespace ranges cut raw bytes into codes, how CID ranges and single CIDs map in both
 * directions, and how bf entries yield Unicode text. FontObjects supplies the CMap wrapper and the
 * section operators, so each body line ends with the operator that closes it. Malformed input must
 * throw, and predefined CMaps come from a cache keyed by exact name.
 */
using System;
using System.IO;
using System.Text;
using CharacterMapping;
using CMapParsing;
using Text;
using Xunit;
using static WELRENIX.Tests.Fonts.FontObjects;

namespace WELRENIX.Tests.Fonts
{
    public class CMapTests
    {
        [Fact]
        public void CodeSpaceSplitsBytesIntoCodesOfEachLength()
        {
            // One-byte codes run 00 to 80 and two-byte codes 8140 to 9FFC: 41 and 80 fit as single
            // bytes, while 81 does not, so it is read with the following 40 as code 8140.
            CharacterMap map = Read(CMap("<00> <80> <8140> <9FFC> " + CodeSpaceRange));

            Assert.True(map.TryBytesToCodes(new byte[] { 0x41, 0x81, 0x40, 0x80 }, out CharacterCode[] codes));
            Assert.Equal(new[] { "41", "8140", "80" }, Array.ConvertAll(codes, code => code.ToString()));
            // A0 is no one-byte code and A000 lies above 9FFC, so the whole conversion fails and
            // yields no codes rather than a partial result.
            Assert.False(map.TryBytesToCodes(new byte[] { 0xA0, 0x00 }, out codes));
            Assert.Empty(codes);
        }

        [Fact]
        public void CidRangesAndCidCharsGiveCidsBothWays()
        {
            // The later ranges cross from one high byte to the next, and one overlaps the low end
            // of the first range, whose other codes keep their CIDs.
            CharacterMap map = Read(CMap("<0000> <FFFF> " + CodeSpaceRange, "<0100> <01FF> 50 " + CidRange, "<0205> 7 " + CidChar,
                "<0400> <05FF> 1000 " + CidRange, "<00F0> <0102> 900 " + CidRange, "/CMapName /MyMap " + Def));

            Assert.Equal("MyMap", map.Name);

            // 0105 is 5 past the range start 0100, so its CID is 50 + 5 = 55; it lies above the
            // overlapping range's end 0102 and keeps that value.
            Assert.True(map.TryGetCid(new CharacterCode(0x0105u, 2), out uint cid));
            Assert.Equal(55u, cid);
            Assert.True(map.TryGetCid(new CharacterCode(0x0205u, 2), out cid));
            Assert.Equal(7u, cid);
            Assert.False(map.TryGetCid(new CharacterCode(0x0300u, 2), out cid));
            // 0510 - 0400 = 0x110 = 272, so the CID is 1000 + 272 = 1272.
            Assert.True(map.TryGetCid(new CharacterCode(0x0510u, 2), out cid));
            Assert.Equal(1272u, cid);
            // 0101 falls in both the first and the last range and the later one wins: 0101 - 00F0
            // = 0x11 = 17, giving 900 + 17 = 917.
            Assert.True(map.TryGetCid(new CharacterCode(0x0101u, 2), out cid));
            Assert.Equal(917u, cid);
            // The reverse lookup of CID 55 must give back code 0105.
            Assert.True(map.TryGetCharacterCode(55u, out CharacterCode code));
            Assert.Equal(0x0105u, code.Decimal);
        }

        [Fact]
        public void BfCharAndBfRangeGiveUnicodeText()
        {
            CharacterMap map = Read(CMap("<00> <FF> " + CodeSpaceRange, "<01> <00660066> " + BfChar,
                "<10> <12> <0041> <20> <21> [<03B1> <D835DC00>] " + BfRange));

            // 01 gives ff from the two-unit bfchar; 12 is two past 10, so 0041 + 2 gives C; 21 and
            // 20 take the second and first array entries, a surrogate pair and alpha.
            Assert.True(map.TryDecodeBytes(new byte[] { 0x01, 0x12, 0x21, 0x20 }, out string text));
            Assert.Equal("ffC\uD835\uDC00\u03B1", text);
            // 13 lies past the bfrange end 12, so it has no Unicode value.
            Assert.False(map.TryDecodeCode(new CharacterCode(0x13u, 1), out char[] chars));
            // Reverse mapping: B is 0041 + 1, so its code is 10 + 1 = 11.
            Assert.True(map.TryMapCharToCode('B', out CharacterCode code));
            Assert.Equal(0x11u, code.Decimal);
        }

        [Fact]
        public void AMappingOutsideBeginAndEndThrows()
        {
            // The mapping is not passed through CMap, so no begin and end surround it.
            Assert.ThrowsAny<Exception>(() => Read("<01> <0041> " + BfChar));
        }

        [Fact]
        public void ABfRangeWithOperandsMissingThrows()
        {
            // Only the code pair is given; the destination operand is missing.
            Assert.ThrowsAny<Exception>(() => Read(CMap("<10> <12> " + BfRange)));
        }

        [Fact]
        public void PredefinedCMapsLoadFromTheResourcesOnce()
        {
            // Two requests for the same name must return the one cached instance.
            Assert.Same(PdfCMapLoader.CMapCache.GetCMap("Identity-H"), PdfCMapLoader.CMapCache.GetCMap("Identity-H"));
            Assert.NotNull(CMapCache.CMapLoader.GetCMap("Adobe-Japan1-UCS2"));
            // Names are matched case-sensitively: the lower-case name is not found and throws
            // DecodeException.
            Assert.Throws<DecodeErrors.DecodeException>(() => PdfCMapLoader.CMapCache.GetCMap("identity-h"));
        }

        private static CharacterMap Read(string text)
        {
            // The text is read as ASCII bytes, as a CMap stream would be.
            return CMapReader.ParseStream(new MemoryStream(Encoding.ASCII.GetBytes(text)));
        }
    }
}
