using Clipping;
using ContentStreams;
using Geometry;
using GraphicsStates;
using ObjectReferences;
using ContentStream.Operators;
using RenderContexts;
using ResourceCaching;

namespace FormElements
{
    internal partial class WatermarkPainter
    {
        /// <summary>
        /// A form made in memory, drawn on a page's content with the given matrix and group state;
        /// its content is read at once.
        /// </summary>
        public WatermarkPainter(IObjectReference context, Matrix transform, ResourceCache cache, GraphicsState groupState, ContentStream2 form) : this((RenderContext)context, transform, new ClipRegion(), groupState, form.GetResources())
        {
            SetKeyObject(ElementTreeBuilder.Interpret(Form.Stream.GetDecodedStream(), cache.Get(Form.GetResources()), null));
        }
    }
}
