using ErrorKinds;
using TextElements;

namespace TextRendering
{
    /// <summary>
    /// One glyph of a text run, by its index in the run.
    /// </summary>
    internal class ItemReference
    {
        private readonly ColoredElement element;
        private readonly int index;

        public ItemReference(ColoredElement element, int index)
        {
            this.element = element;
            this.index = index;
        }

        public Rectangle2 GetBounds() => element.GetGlyphBounds()[index];
    }
}
