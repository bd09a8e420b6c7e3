using ErrorKinds;

namespace ItemReferences
{
    /// <summary>
    /// One marked item's area on its page, as the structure view's highlight collects it.
    /// </summary>
    internal class ItemReference
    {
        private readonly Rectangle2 rectangle;

        public ItemReference(Rectangle2 rectangle)
        {
            this.rectangle = rectangle;
        }

        public Rectangle2 GetRectangle() => rectangle;
    }
}
