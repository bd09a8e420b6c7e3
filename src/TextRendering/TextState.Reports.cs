/*
 * Copy constructor for subclasses: PaintState copies its own part first, then each text field, the
 * raw render mode included, is taken over unchanged.
 */
namespace TextRendering
{
    internal partial class TextState
    {
        protected TextState(TextState other) : base(other)
        {
            Font = other.Font;
            FontSize = other.FontSize;
            CharSpacing = other.CharSpacing;
            WordSpacing = other.WordSpacing;
            HorizontalScaling = other.HorizontalScaling;
            Leading = other.Leading;
            Rise = other.Rise;
            renderMode = other.renderMode;
        }
    }
}
