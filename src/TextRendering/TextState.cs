/*
 * Captures the text parameters of a graphics state when a run is drawn, so operators that later
 * change the graphics state leave these values as they were.
 */
using GraphicsStates;
using Painting;

namespace TextRendering
{
    /// <summary>
    /// The text state a run was shown with, copied when it is drawn.
    /// </summary>
    internal partial class TextState : PaintState
    {
        /// <summary>
        /// Kept as the raw Tr number; RenderingMode casts it without a range check, so a number
        /// above 7 becomes an unnamed enum value.
        /// </summary>
        private readonly int renderMode;

        public TextState(GraphicsState state) : base(state)
        {
            Font = state.Font;
            FontSize = state.FontSize;
            CharSpacing = state.CharSpacing;
            WordSpacing = state.WordSpacing;
            HorizontalScaling = state.HorizontalScaling;
            Leading = state.Leading;
            // The graphics state calls this value TextRise.
            Rise = state.TextRise;
            renderMode = state.TextRenderMode;
        }

        /// <summary>
        /// The only settable property: the font can be swapped after capture, while sizes and
        /// spacings stay fixed.
        /// </summary>
        public FontProgramBase Font { get; set; }
        public double FontSize { get; }
        public double CharSpacing { get; }
        public double WordSpacing { get; }
        public double HorizontalScaling { get; }
        public double Leading { get; }
        public double Rise { get; }

        public TextRenderingMode RenderingMode() => (TextRenderingMode)renderMode;
    }
}
