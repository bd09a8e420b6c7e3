using System.Linq;

namespace Glyphs
{
    internal partial class GlyphRun
    {
        /// <summary>
        /// The bytes of the shown string: each code's bytes, in order.
        /// </summary>
        public byte[] GetBytes() => Codes.SelectMany(code => code.GetBytes()).ToArray();
    }
}
