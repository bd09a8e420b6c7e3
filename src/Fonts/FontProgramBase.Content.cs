using System.Collections.Generic;
using DictionaryTypes;
using KeyModels;
using Text2;

namespace Fonts
{
    /// <summary>
    /// The font members the content interpreter calls, declared here until the font layer
    /// (issue 5) brings its FontProgramBase; FromPdFont reads a simple font's widths only, one
    /// byte per code.
    /// </summary>
    internal abstract partial class FontProgramBase
    {
        public abstract bool TryBytesToCharCodes(byte[] bytes, out CharacterCode[] codes);

        public abstract bool TryCharCodesToString(CharacterCode[] codes, out string text);

        /// <summary>
        /// The advance of a glyph in thousandths of text space.
        /// </summary>
        public abstract double GetGlyphWidth(CharacterCode code);

        public virtual double? Ascent => null;

        public virtual double? Descent => null;

        public bool DecodeCharacters(byte[] bytes, out CharacterCode[] codes) => TryBytesToCharCodes(bytes, out codes);

        public static FontProgramBase FromPdFont(DictionaryObject font) => new SimpleFont(font);

        private sealed class SimpleFont : FontProgramBase
        {
            private readonly DictionaryObject font;

            public SimpleFont(DictionaryObject font)
            {
                this.font = font;
            }

            public override bool TryBytesToCharCodes(byte[] bytes, out CharacterCode[] codes)
            {
                codes = new CharacterCode[bytes.Length];
                for (int index = 0; index < bytes.Length; index++)
                    codes[index] = new CharacterCode(bytes, index, 1);
                return true;
            }

            public override bool TryCharCodesToString(CharacterCode[] codes, out string text)
            {
                char[] chars = new char[codes.Length];
                for (int index = 0; index < codes.Length; index++)
                    chars[index] = (char)codes[index].Decimal;
                text = new string(chars);
                return true;
            }

            public override double GetGlyphWidth(CharacterCode code)
            {
                int first = font.GetInteger(CMapOperator.FirstChar)?.ToInt32() ?? 0;
                ArrayTypes.WidthArray widths = font.GetArray(CMapOperator.Widths);
                long index = code.Decimal - first;
                if (widths != null && index >= 0 && index < widths.Count)
                    return widths.Get((int)index).AsNumber().ToDouble();
                return font.LookupDictionary(CMapOperator.FontDescriptor)?.LookupNumber(CMapOperator.MissingWidth)?.ToDouble() ?? 0d;
            }
        }
    }
}
