/*
 * Hands the contrast check the run's own code array, not a copy.
 */
using Text;

namespace Glyphs
{
    internal partial class GlyphRun
    {
        public CharacterCode[] GetCharacterCodes() => Codes;
    }
}
