using Text;

namespace Glyphs
{
    /// <summary>
    /// The character codes of one shown string, in order.
    /// </summary>
    internal partial class GlyphRun
    {
        public GlyphRun(CharacterCode[] codes)
        {
            Codes = codes;
        }

        public CharacterCode[] Codes { get; }
    }
}
