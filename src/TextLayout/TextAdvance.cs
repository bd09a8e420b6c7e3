using Text;

namespace TextLayout
{
    internal static class TextAdvance
    {
        /// <summary>
        /// The horizontal move after showing the codes, in text space (PDF 9.4.4): each glyph
        /// adds its width (in em) times the font size plus the character spacing, and the word spacing
        /// when it is the single-byte code 32; the adjustment (thousandths, as in TJ) is taken
        /// off once; the sum is scaled by the horizontal scaling.
        /// </summary>
        public static double Compute(FontProgramBase font, CharacterCode[] codes, double adjustment, double fontSize, double charSpacing, double wordSpacing, double horizontalScaling)
        {
            double advance = -adjustment / 1000d * fontSize;
            foreach (CharacterCode code in codes)
            {
                advance += font.GetWidth(code) * fontSize + charSpacing;
                if (code.Length == 1 && code.Decimal == 32)
                    advance += wordSpacing;
            }
            return advance * horizontalScaling / 100d;
        }
    }
}
