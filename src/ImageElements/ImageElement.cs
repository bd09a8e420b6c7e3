using Clipping;
using Elements;
using ErrorKinds;
using Geometry;
using Images;
using Painting;
using RenderContexts;

namespace ImageElements
{
    /// <summary>
    /// An image XObject or inline image, drawn into the unit square of its transform.
    /// </summary>
    internal class ImageElement : ElementSource
    {
        public ImageElement(RenderContext context, Matrix transform, ClipRegion clip, PaintState paint, ImageData image) : base(context, transform, clip)
        {
            Paint = paint;
            Image = image;
        }

        public PaintState Paint { get; }

        public ImageData Image { get; }

        public override bool IsImage() => true;

        public override Rectangle2 GetBounds() => Transform.Transform(new Rectangle2(0d, 0d, 1d, 1d));
    }
}
