namespace Glyphs
{
    /// <summary>
    /// Text as the bytes of a string shown with a font: it has no codes until a font reads them.
    /// </summary>
    internal class EncodedText : GlyphRun
    {
        private readonly byte[] bytes;

        public EncodedText(byte[] bytes) : base(new Text.CharacterCode[0])
        {
            this.bytes = bytes;
        }

        public byte[] GetBytes() => bytes;
    }
}
