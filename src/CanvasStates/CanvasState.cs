using System;
using System.Collections.Generic;
using ClipElements;
using Colors;
using ExtGStates;
using Geometry;
using GraphicsStates;
using LineStyles;
using ObjectTypes;
using RenderingIntents;
using TextRendering;

namespace CanvasStates
{
    /// <summary>
    /// The graphics state stack of one content stream: q pushes a copy of the current state, Q
    /// pops it, and every setter changes the current state only.
    /// </summary>
    internal class CanvasState
    {
        /// <summary>
        /// saved holds only the states pushed by q; current is never on it.
        /// </summary>
        private readonly Stack<GraphicsState> saved = new Stack<GraphicsState>();
        private GraphicsState current;

        public CanvasState() : this(new GraphicsState())
        {
        }

        public CanvasState(GraphicsState initialState)
        {
            // Works on a clone, so the setters change that clone rather than initialState.
            current = initialState.Clone();
        }

        public GraphicsState GetCurrentState() => current;

        public int Depth => saved.Count;

        public void PushState()
        {
            // A copy goes on the stack and current stays in use, so a change made after q is
            // undone by the matching Q.
            saved.Push(current.Clone());
        }

        /// <summary>
        /// A Q without its q would drop the state the stream started from, so it throws.
        /// </summary>
        public void PopState()
        {
            if (saved.Count == 0)
                throw new InvalidOperationException("Q without a matching q");
            current = saved.Pop();
        }

        /// <summary>
        /// cm: the matrix is put in front of the current transform.
        /// </summary>
        public void Transform(double a, double b, double c, double d, double e, double f)
        {
            // Operand order matters here: the new matrix is the left factor, as in CTM' = cm ×
            // CTM.
            current.Transform = new Matrix(a, b, c, d, e, f) * current.Transform;
        }

        /// <summary>
        /// The result of Add replaces the clip, so a clip added after q is gone once Q restores the
        /// saved state.
        /// </summary>
        public void AddClip(ClipElement clip) => current.Clip = current.Clip.Add(clip);

        public void SetFillColor(Color color) => current.FillColor = color;
        public void SetStrokeColor(Color color) => current.StrokeColor = color;

        public void SetDashPattern(double[] lengths, double phase)
        {
            // The array is stored as given and is not copied here.
            current.DashLengths = lengths;
            current.DashPhase = phase;
        }

        public void SetTextMatrix(Matrix matrix) => current.TextMatrix = matrix;

        public void SetFont(FontProgramBase font, double size)
        {
            current.Font = font;
            current.FontSize = size;
        }

        public void SetLineWidth(double value) => current.LineWidth = value;
        public void SetLineCap(TextRenderMode value) => current.LineCap = value;
        public void SetLineJoin(LineJoinStyle value) => current.LineJoin = value;
        public void SetMiterLimit(double value) => current.MiterLimit = value;
        public void SetFlatness(double value) => current.Flatness = value;
        public void SetRenderingIntent(RenderingIntentMode value) => current.RenderingIntent = value;
        public void SetBlendMode(BlendMode value) => current.BlendMode = value;
        public void SetSoftMask(PdfObject value) => current.SoftMask = value;
        public void SetBlackGeneration(PdfObject value) => current.BlackGeneration = value;
        public void SetUndercolorRemoval(PdfObject value) => current.UndercolorRemoval = value;
        public void SetTransferFunction(PdfObject value) => current.TransferFunction = value;
        public void SetHalftone(PdfObject value) => current.Halftone = value;
        public void SetHalftoneOrigin(PdfObject value) => current.HalftoneOrigin = value;
        public void SetStrokeAlpha(double value) => current.StrokeAlpha = value;
        public void SetFillAlpha(double value) => current.FillAlpha = value;
        public void SetAlphaIsShape(bool value) => current.AlphaIsShape = value;
        public void SetFillOverprint(bool value) => current.FillOverprint = value;
        public void SetStrokeOverprint(bool value) => current.StrokeOverprint = value;
        public void SetOverprintMode(int value) => current.OverprintMode = value;
        public void SetTextKnockout(bool value) => current.TextKnockout = value;
        public void SetStrokeAdjustment(bool value) => current.StrokeAdjustment = value;
        public void SetCharSpacing(double value) => current.CharSpacing = value;
        public void SetWordSpacing(double value) => current.WordSpacing = value;
        public void SetHorizontalScaling(double value) => current.HorizontalScaling = value;
        public void SetLeading(double value) => current.Leading = value;
        public void SetTextRise(double value) => current.TextRise = value;
        public void SetTextRenderMode(int value) => current.TextRenderMode = value;
    }
}
