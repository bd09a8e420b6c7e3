using Clipping;
using Elements;

namespace ClipElements
{
    /// <summary>
    /// A clip made from a painted path (W, W*) or from text drawn in a clipping mode.
    /// </summary>
    internal class ClipElement
    {
        public ClipElement(ElementSource source, FillRule rule)
        {
            Source = source;
            Rule = rule;
        }

        public ElementSource Source { get; }

        public FillRule Rule { get; }

        public ErrorKinds.Rectangle2 GetBounds() => Source.GetBounds();
    }
}
