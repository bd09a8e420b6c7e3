/*
 * Reduces a text state to what a contrast check reads: how much of a run shows, judged by its
 * rendering mode alone, and its fill and stroke colours wrapped in a ColorFactory.
 */
namespace TextRendering
{
    /// <summary>
    /// The text state as the contrast check reads it.
    /// </summary>
    internal partial class TextState
    {
        public TextVisibility GetVisibility()
        {
            // Modes 3 and 7, and any number outside 0 to 7, fall to the default and count as
            // hidden; a clip mode shows just as its mode without clipping does.
            switch (RenderingMode())
            {
                case TextRenderingMode.Fill:
                case TextRenderingMode.FillClip:
                    return TextVisibility.Visible;
                case TextRenderingMode.Stroke:
                case TextRenderingMode.StrokeClip:
                    return TextVisibility.Visible_Outline;
                case TextRenderingMode.FillStroke:
                case TextRenderingMode.FillStrokeClip:
                    return TextVisibility.Visible_Invisible;
                default:
                    return TextVisibility.Hidden;
            }
        }

        /// <summary>
        /// Each call wraps the colour in a new ColorFactory.
        /// </summary>
        public ColorFactory GetFillColor() => new ColorFactory(FillColor);

        public ColorFactory GetStrokeColor() => new ColorFactory(StrokeColor);
    }
}
