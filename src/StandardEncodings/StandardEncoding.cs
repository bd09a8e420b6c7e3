namespace StandardEncodings
{
    using CharacterCode = Text.CharacterCode;

    internal partial class StandardEncoding : FontEncodings.BaseEncoding
    {
        private static readonly int[] GlyphListMap;

        private static readonly int[] MacRomanMap;

        private static readonly int[] WinAnsiMap;

        /// <summary>
        /// Maps only to the glyph list, MacRoman and WinAnsi encodings are known; any other target
        /// returns null, which ConvertCode and ConvertCodes treat as unconvertible.
        /// </summary>
        protected override int[] GetCodeMap(FontEncodings.BaseEncoding encoding)
        {
            if (encoding != GetGlyphList())
            {
                if (encoding != MacRomanEncoding)
                {
                    if (encoding != WinAnsiEncoding)
                    {
                        return null;
                    }

                    return WinAnsiMap;
                }

                return MacRomanMap;
            }

            return GlyphListMap;
        }

        /// <summary>
        /// Gets the Unicode characters of the specified character code.
        /// </summary>
        /// <param name="code">The character code.</param>
        /// <param name="unicode">The Unicode characters, or the replacement character when the code is unknown.</param>
        /// <returns><c>true</c> if the code could be mapped; otherwise, <c>false</c>.</returns>
        public override bool TryGetChars(CharacterCode code,
            out char[] unicode)
        {
            // Only single-byte codes are looked up; anything from 256 up, or a code with no
            // glyph-list entry, yields U+FFFD and false.
            uint value = code.Decimal;
            if (value < 256U)
            {
                var glyphCode = ConvertCode(GetGlyphList(), (ushort)value);
                if (glyphCode != -1)
                {
                    var glyphListCode = new CharacterCode((uint)glyphCode, 1);
                    return GetGlyphList().TryGetUnicode(glyphListCode, out unicode);
                }
            }

            unicode = new[] { (char)0xFFFD };
            return false;
        }
    }
}
