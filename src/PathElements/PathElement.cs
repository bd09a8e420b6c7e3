/*
 * Pairs a path's geometry with its paint and the state it was drawn under; its bounds come from
 * the geometry under this element's own transform.
 */
using Clipping;
using Elements;
using ErrorKinds;
using Geometry;
using Painting;
using Paths;
using RenderContexts;

namespace PathElements
{
    /// <summary>
    /// A painted (or, for n, only clipping) path.
    /// </summary>
    internal class PathElement : ElementSource
    {
        public PathElement(RenderContext context, Matrix transform, ClipRegion clip, PathPaint paint, PathGeometry geometry) : base(context, transform, clip)
        {
            Paint = paint;
            Geometry = geometry;
        }

        public PathPaint Paint { get; }

        public PathGeometry Geometry { get; }

        /// <summary>
        /// False for the n operator's NoPaint mode and for a path with no subpaths.
        /// </summary>
        public bool IsPainted() => Paint.Mode != PathPaintMode.NoPaint && !Geometry.IsEmpty();

        public override bool IsPath() => true;

        public override Rectangle2 GetBounds() => Geometry.GetBounds(Transform);
    }
}
