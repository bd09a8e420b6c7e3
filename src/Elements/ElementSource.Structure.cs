using ErrorKinds;

namespace Elements
{
    internal abstract partial class ElementSource
    {
        /// <summary>
        /// What shows of the element, for the structure view's highlight.
        /// </summary>
        public Rectangle2 GetBoundingBox() => GetVisibleBounds();
    }
}
