using ErrorKinds;
using Glyphs;
using TextRendering;

namespace TextElements
{
    /// <summary>
    /// The text run as the contrast check reads it.
    /// </summary>
    internal partial class ColoredElement
    {
        public GlyphRun Text { get { return Glyphs; } set { SetText(value); } }

        public TextState GetGraphicsState() => TextState();

        public Rectangle2 GetBoundingBox() => GetBounds();

        public double GetFontSize() => TextState().FontSize;

        public ItemReference GetGlyph(int index) => new ItemReference(this, index);
    }
}
