using System.Drawing;
using Clipping;
using ErrorKinds;
using Geometry;
using RenderContexts;

namespace ReportElements
{
    /// <summary>
    /// An image the report puts into a figure of its template: it fills the unit square of its
    /// transform, so placing it in a box scales it to that box.
    /// </summary>
    internal class ElementSource : Elements.ElementSource
    {
        public ElementSource(RenderContext context, Bitmap image) : base(context, Matrix.Identity(), new ClipRegion())
        {
            Image = image;
        }

        public Bitmap Image { get; }

        public void Place(Rectangle2 box)
        {
            Transform.A = box.Width;
            Transform.D = box.Height;
            Transform.E = box.GetLeft();
            Transform.F = box.GetBottom();
        }

        public override Rectangle2 GetBounds() => Transform.Transform(new Rectangle2(0d, 0d, 1d, 1d));
    }
}
