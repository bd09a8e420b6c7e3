using Clipping;
using Elements;
using ErrorKinds;
using Geometry;
using GraphicsStates;
using RenderContexts;
using XObjects;

namespace FormElements
{
    /// <summary>
    /// A form XObject drawn by Do: the state it starts from and, under its key object, the
    /// elements of its content, in the page's user space.
    /// </summary>
    internal partial class WatermarkPainter : ElementSource
    {
        private RenderContext content;

        public WatermarkPainter(RenderContext context, Matrix transform, ClipRegion clip, GraphicsState groupState, FormXObject form) : base(context, transform, clip)
        {
            GroupState = groupState;
            Form = form;
        }

        public GraphicsState GroupState { get; }

        public FormXObject Form { get; }

        public RenderContext GetKeyObject() => content;

        public void SetKeyObject(RenderContext value) => content = value;

        public override bool IsForm() => true;

        public override Rectangle2 GetBounds() => content?.GetObject().GetBounds();
    }
}
