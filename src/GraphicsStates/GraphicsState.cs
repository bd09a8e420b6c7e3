/*
 * Holds the graphics and text parameters seen at one point of a content stream, starting from the
 * PDF initial values. Setters change it in place, Clone takes a shallow snapshot, and the three
 * paint methods wrap this state in the paint and text objects built from it.
 */
using Clipping;
using Colors;
using ColorSpaces;
using ExtGStates;
using Geometry;
using LineStyles;
using ObjectTypes;
using Painting;
using RenderingIntents;
using TextRendering;

namespace GraphicsStates
{
    /// <summary>
    /// The graphics state of PDF 8.4 with the text state of 9.3, at its initial values. CanvasState
    /// changes the copy on top of its stack; elements take snapshots of it.
    /// </summary>
    internal class GraphicsState
    {
        /// <summary>
        /// Maps user space to device space and starts as the identity.
        /// </summary>
        public Matrix Transform { get; set; } = Matrix.Identity();
        public ClipRegion Clip { get; set; } = new ClipRegion();
        public Color FillColor { get; set; } = ColorSpace.DeviceGray.CreateInitialColor();
        public Color StrokeColor { get; set; } = ColorSpace.DeviceGray.CreateInitialColor();
        /// <summary>
        /// Line width 1, miter limit 10 and flatness 1 are the PDF initial values.
        /// </summary>
        public double LineWidth { get; set; } = 1d;
        public TextRenderMode LineCap { get; set; }
        public LineJoinStyle LineJoin { get; set; }
        public double MiterLimit { get; set; } = 10d;
        /// <summary>
        /// An empty dash array with phase 0 draws a solid line.
        /// </summary>
        public double[] DashLengths { get; set; } = new double[0];
        public double DashPhase { get; set; }
        public RenderingIntentMode RenderingIntent { get; set; }
        public double Flatness { get; set; } = 1d;
        public BlendMode BlendMode { get; set; }
        public PdfObject SoftMask { get; set; }
        /// <summary>
        /// Alphas run from 0 (transparent) to 1 (opaque), and both start opaque.
        /// </summary>
        public double FillAlpha { get; set; } = 1d;
        public double StrokeAlpha { get; set; } = 1d;
        public bool AlphaIsShape { get; set; }
        public bool FillOverprint { get; set; }
        public bool StrokeOverprint { get; set; }
        public int OverprintMode { get; set; }
        public PdfObject BlackGeneration { get; set; }
        public PdfObject UndercolorRemoval { get; set; }
        public PdfObject TransferFunction { get; set; }
        public PdfObject Halftone { get; set; }
        public PdfObject HalftoneOrigin { get; set; }
        public bool TextKnockout { get; set; } = true;
        public bool StrokeAdjustment { get; set; }
        public FontProgramBase Font { get; set; }
        public double FontSize { get; set; }
        public double CharSpacing { get; set; }
        public double WordSpacing { get; set; }
        /// <summary>
        /// A percentage, as Tz sets it: 100 keeps glyph widths, and 50 halves them.
        /// </summary>
        public double HorizontalScaling { get; set; } = 100d;
        public double Leading { get; set; }
        public double TextRise { get; set; }
        /// <summary>
        /// Mode 0 fills glyphs, 3 makes them invisible and 7 adds them to the clip.
        /// </summary>
        public int TextRenderMode { get; set; }
        public Matrix TextMatrix { get; set; } = Matrix.Identity();

        /// <summary>
        /// MemberwiseClone copies references, so the clone shares Transform, Clip, TextMatrix,
        /// DashLengths and the colours with this state. Because Matrix A, D, E and F can be set,
        /// change a snapshot by assigning a new matrix rather than editing the shared one.
        /// </summary>
        public GraphicsState Clone() => (GraphicsState)MemberwiseClone();

        /// <summary>
        /// These getters return exactly what the properties hold, references included.
        /// </summary>
        public Matrix GetTransform() => Transform;
        public ClipRegion GetClip() => Clip;
        public Color GetFillColor() => FillColor;
        public Color GetStrokeColor() => StrokeColor;
        public double GetFontSize() => FontSize;
        public double GetCharSpacing() => CharSpacing;
        public double GetWordSpacing() => WordSpacing;
        public double GetHorizontalScaling() => HorizontalScaling;
        public double GetLeading() => Leading;
        public int GetTextRenderMode() => TextRenderMode;
        public Matrix GetTextMatrix() => TextMatrix;

        /// <summary>
        /// The state a form XObject starts from.
        /// </summary>
        public GraphicsState GetGroupState() => Clone();

        public PaintState GetPaintState() => new PaintState(this);

        public PathPaint GetPathPaint(PathPaintMode mode) => new PathPaint(this, mode);

        public TextState GetTextPaint() => new TextState(this);
    }
}
