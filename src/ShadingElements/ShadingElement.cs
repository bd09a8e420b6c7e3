using Clipping;
using Elements;
using ErrorKinds;
using Geometry;
using Painting;
using RenderContexts;
using Shadings;

namespace ShadingElements
{
    /// <summary>
    /// A shading painted by sh: it fills the clip, so its bounds are those of the clip (null
    /// when nothing clips it).
    /// </summary>
    internal class ShadingElement : ElementSource
    {
        public ShadingElement(RenderContext context, Matrix transform, ClipRegion clip, PaintState paint, Shading shading) : base(context, transform, clip)
        {
            Paint = paint;
            Shading = shading;
        }

        public PaintState Paint { get; }

        public Shading Shading { get; }

        public override bool IsShading() => true;

        public override Rectangle2 GetBounds() => Clip.GetBounds();
    }
}
