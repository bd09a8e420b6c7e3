/*
 * Records a PostScript XObject met in content, with its stream and the paint state at that point.
 */
using Clipping;
using Elements;
using ErrorKinds;
using Geometry;
using Painting;
using PdfStreams;
using RenderContexts;

namespace PostScriptElements
{
    /// <summary>
    /// A PostScript XObject; it has no area of its own.
    /// </summary>
    internal class PostScriptElement : ElementSource
    {
        public PostScriptElement(RenderContext context, Matrix transform, ClipRegion clip, PaintState paint, PdfStream stream) : base(context, transform, clip)
        {
            Paint = paint;
            Stream = stream;
        }

        public PaintState Paint { get; }

        public PdfStream Stream { get; }

        public override bool IsPostScript() => true;

        /// <summary>
        /// Null, as for an empty path, since the element has no area to measure.
        /// </summary>
        public override Rectangle2 GetBounds() => null;
    }
}
