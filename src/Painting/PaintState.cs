/*
 * Records the painting part of the graphics state when an element is drawn. The values are taken
 * from the state's properties at that moment, so later reassignments on the state do not change
 * the record. PaintState holds the colours, alphas, blend mode, soft mask and rendering intent.
 * PathPaint adds the painting mode and the line style, and works out from the mode whether the
 * path is filled, stroked or both.
 */
using Colors;
using ExtGStates;
using GraphicsStates;
using LineStyles;
using ObjectTypes;
using RenderingIntents;
using TextRendering;

namespace Painting
{
    /// <summary>
    /// The ways a path can be painted; the EvenOdd variants fill by the even-odd rule, and NoPaint
    /// paints nothing.
    /// </summary>
    internal enum PathPaintMode
    {
        NoPaint,
        Stroke,
        Fill,
        FillEvenOdd,
        FillStroke,
        FillStrokeEvenOdd
    }

    /// <summary>
    /// The colour and transparency an element is painted with, copied when it is drawn.
    /// </summary>
    internal class PaintState
    {
        public PaintState(GraphicsState state)
        {
            FillColor = state.FillColor;
            StrokeColor = state.StrokeColor;
            FillAlpha = state.FillAlpha;
            StrokeAlpha = state.StrokeAlpha;
            BlendMode = state.BlendMode;
            SoftMask = state.SoftMask;
            RenderingIntent = state.RenderingIntent;
        }

        /// <summary>
        /// Copies each paint property of another record, for subclasses building on an existing
        /// one.
        /// </summary>
        protected PaintState(PaintState other)
        {
            FillColor = other.FillColor;
            StrokeColor = other.StrokeColor;
            FillAlpha = other.FillAlpha;
            StrokeAlpha = other.StrokeAlpha;
            BlendMode = other.BlendMode;
            SoftMask = other.SoftMask;
            RenderingIntent = other.RenderingIntent;
        }

        public Color FillColor { get; }
        public Color StrokeColor { get; }
        public double FillAlpha { get; }
        public double StrokeAlpha { get; }
        public BlendMode BlendMode { get; }
        public PdfObject SoftMask { get; }
        public RenderingIntentMode RenderingIntent { get; }
    }

    /// <summary>
    /// How a path is painted: the painting operator and the line style of the state.
    /// </summary>
    internal class PathPaint : PaintState
    {
        public PathPaint(GraphicsState state, PathPaintMode mode) : base(state)
        {
            Mode = mode;
            LineWidth = state.LineWidth;
            LineCap = state.LineCap;
            LineJoin = state.LineJoin;
            MiterLimit = state.MiterLimit;
            // The array reference is shared with the graphics state, not duplicated.
            DashLengths = state.DashLengths;
            DashPhase = state.DashPhase;
        }

        public PathPaintMode Mode { get; }
        public double LineWidth { get; }
        public TextRenderMode LineCap { get; }
        public LineJoinStyle LineJoin { get; }
        public double MiterLimit { get; }
        public double[] DashLengths { get; }
        public double DashPhase { get; }

        /// <summary>
        /// Fill, FillEvenOdd, FillStroke and FillStrokeEvenOdd fill; only NoPaint and Stroke do
        /// not.
        /// </summary>
        public bool IsFilled() => Mode != PathPaintMode.NoPaint && Mode != PathPaintMode.Stroke;

        /// <summary>
        /// A mode can both fill and stroke; FillStroke, for example, returns true here and from
        /// IsFilled.
        /// </summary>
        public bool IsStroked() => Mode == PathPaintMode.Stroke || Mode == PathPaintMode.FillStroke || Mode == PathPaintMode.FillStrokeEvenOdd;
    }
}
