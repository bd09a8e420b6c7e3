using System.Collections.Generic;
using Clipping;
using ElementChildren;
using ErrorKinds;
using Geometry;
using RenderContexts;

namespace Elements
{
    /// <summary>
    /// A drawn element: the transform and clip it was drawn with.
    /// </summary>
    internal abstract partial class ElementSource : ElementChild
    {
        protected ElementSource(RenderContext context, Matrix transform, ClipRegion clip) : base(context)
        {
            Transform = transform;
            Clip = clip;
        }

        public Matrix Transform { get; }

        public ClipRegion Clip { get; }

        /// <summary>
        /// The bounds cut down to the clip; null when nothing of it shows.
        /// </summary>
        public Rectangle2 GetVisibleBounds()
        {
            Rectangle2 bounds = GetBounds();
            Rectangle2 clip = Clip.GetBounds();
            return bounds == null || clip == null ? bounds : bounds.Intersect(clip);
        }

        public TextElements.ColoredElement GetText() => (TextElements.ColoredElement)this;

        public PathElements.PathElement GetPath() => (PathElements.PathElement)this;

        public ImageElements.ImageElement GetImage() => (ImageElements.ImageElement)this;

        public ShadingElements.ShadingElement GetShading() => (ShadingElements.ShadingElement)this;

        public PostScriptElements.PostScriptElement GetPostScript() => (PostScriptElements.PostScriptElement)this;

        public FormElements.WatermarkPainter GetFormXObject() => (FormElements.WatermarkPainter)this;
    }

    /// <summary>
    /// Several elements taken together, as the text shown in a clipping mode within one text
    /// object.
    /// </summary>
    internal class ElementGroup : ElementSource
    {
        public ElementGroup(RenderContext context, Matrix transform, ClipRegion clip, IEnumerable<ElementSource> items) : base(context, transform, clip)
        {
            Items = new List<ElementSource>(items);
        }

        public IList<ElementSource> Items { get; }

        public override Rectangle2 GetBounds()
        {
            Rectangle2 bounds = null;
            foreach (ElementSource item in Items)
            {
                Rectangle2 itemBounds = item.GetBounds();
                if (itemBounds != null)
                    bounds = bounds == null ? itemBounds : bounds.Union(itemBounds);
            }
            return bounds;
        }
    }
}
