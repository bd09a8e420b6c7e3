using Clipping;
using Elements;
using ErrorKinds;
using Geometry;
using Glyphs;
using RenderContexts;
using Text;
using TextRendering;

namespace TextElements
{
    /// <summary>
    /// One shown string: its codes, the text matrix and text state it was shown with, and the box
    /// of each glyph.
    /// </summary>
    internal partial class ColoredElement : ElementSource
    {
        private TextState textState;

        public ColoredElement(RenderContext context, Matrix transform, ClipRegion clip, GlyphRun glyphs, Matrix textMatrix, TextState textState) : base(context, transform, clip)
        {
            Glyphs = glyphs;
            TextMatrix = textMatrix;
            this.textState = textState;
        }

        public GlyphRun Glyphs { get; private set; }

        public Matrix TextMatrix { get; }

        public TextState TextState() => textState;

        public override bool IsText() => true;

        /// <summary>
        /// The Unicode text of the codes as the font maps them; null when it can't.
        /// </summary>
        public string UnicodeText => textState.Font.TryCharCodesToString(Glyphs.Codes, out string text) ? text : null;

        /// <summary>
        /// Each glyph's box in user space: its advance across, from the font's descent to its
        /// ascent up (0 to 1 em without them), raised by the text rise.
        /// </summary>
        public Rectangle2[] GetGlyphBounds()
        {
            double size = textState.FontSize;
            double scale = textState.HorizontalScaling / 100d;
            double bottom = textState.Rise + (textState.Font.Descent ?? 0d) / 1000d * size;
            double top = textState.Rise + (textState.Font.Ascent ?? 1000d) / 1000d * size;
            Matrix toUser = TextMatrix * Transform;
            Rectangle2[] bounds = new Rectangle2[Glyphs.Codes.Length];
            double x = 0d;
            for (int index = 0; index < bounds.Length; index++)
            {
                CharacterCode code = Glyphs.Codes[index];
                double width = textState.Font.GetWidth(code) * size * scale;
                bounds[index] = toUser.Transform(new Rectangle2(x, bottom, x + width, top));
                x += width + textState.CharSpacing * scale;
                if (code.Length == 1 && code.Decimal == 32)
                    x += textState.WordSpacing * scale;
            }
            return bounds;
        }

        public override Rectangle2 GetBounds()
        {
            Rectangle2 bounds = null;
            foreach (Rectangle2 glyph in GetGlyphBounds())
                bounds = bounds == null ? glyph : bounds.Union(glyph);
            return bounds;
        }
    }
}
