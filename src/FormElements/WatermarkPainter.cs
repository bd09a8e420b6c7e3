using Clipping;
using ErrorKinds;
using Geometry;
using GraphicsStates;
using ObjectKinds;
using RenderContexts;
using XObjects;

namespace FormElements
{
    /// <summary>
    /// A form XObject drawn by Do: the state it starts from and, as children, the elements of its
    /// content.
    /// </summary>
    internal class WatermarkPainter : ElementCollection
    {
        public WatermarkPainter(RenderContext context, Matrix transform, ClipRegion clip, GraphicsState groupState, FormXObject form) : base(context)
        {
            Transform = transform;
            Clip = clip;
            GroupState = groupState;
            Form = form;
        }

        public Matrix Transform { get; }

        public ClipRegion Clip { get; }

        public GraphicsState GroupState { get; }

        public FormXObject Form { get; }

        public override bool IsForm() => true;
    }
}
