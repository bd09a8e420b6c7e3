/*
 * Decodes single-byte character codes to Unicode by translating each code through a byte table
 * into the glyph list's code space and asking the glyph list for the characters. Code 173 skips
 * the table and maps to itself. Codes of 256 or more, or codes with no mapping, give U+FFFD and
 * false. GetCodeMap picks one of three static tables by the reference identity of the encoding
 * passed in.
 */
using BaseEncoding = FontEncodings.BaseEncoding;
using CharacterCode = Text.CharacterCode;

namespace Encodings
{
    internal partial class CodePageEncoding : BaseEncoding
    {
        private static readonly int[] baseByteMap;
        private static readonly int[] macRomanByteMap;
        private static readonly int[] alternateByteMap;

        public override bool TryGetChars(CharacterCode a, out char[] b)
        {
            var num = a.Decimal;
            bool result;
            // Code 173 is returned as itself without consulting any table.
            if (num == 173U)
            {
                b = new char[]
                {
                     (char)173
                };
                result = true;
            }
            else if (num < 256U)
            {
                // A result of -1 means the byte has no counterpart in the glyph list.
                var num2 = ConvertCode(GetGlyphList(), (ushort)num);
                if (num2 != -1)
                {
                    // The translated value is wrapped as a one-byte code for the glyph list
                    // lookup.
                    var value = new CharacterCode((uint)num2, 1);
                    result = GetGlyphList().TryGetChars(value, out b);
                }
                else
                {
                    b = new char[]
                    {
                         (char)65533
                    };
                    result = false;
                }
            }
            else
            {
                // Values that do not fit in one byte always fail with the replacement character.
                b = new char[]
                {
                     (char)65533
                };
                result = false;
            }
            return result;
        }

        protected override int[] GetCodeMap(BaseEncoding a)
        {
            int[] result;
            // Matching is by reference, so an equal but distinct encoding instance falls through
            // to null.
            if ((object)a == (object)GetGlyphList())
            {
                result = baseByteMap;
            }
            else if ((object)a == (object)MacRomanEncoding)
            {
                result = macRomanByteMap;
            }
            else if ((object)a == (object)GetStandardEncoding())
            {
                result = alternateByteMap;
            }
            else
            {
                result = null;
            }
            return result;
        }
    }
}
