using Text2;

namespace Glyphs
{
    internal partial class GlyphRun
    {
        public CharacterCode[] GetCharacterCodes() => Codes;
    }
}
