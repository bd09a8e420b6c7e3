namespace RenderContexts
{
    internal partial class RenderContext
    {
        /// <summary>
        /// The page's marked content with the MCID, as an element of its content; null when there
        /// is none.
        /// </summary>
        public ElementChildren.ElementChild WrapMCID(int mcid) => GetObjectAt(mcid);

        /// <summary>
        /// Takes the marked content with the MCID out of the content that holds it.
        /// </summary>
        public void RemoveMCID(int? mcid)
        {
            PageItems.PageItem item = mcid == null ? null : GetObjectAt(mcid.Value);
            item?.Parent?.Remove(item);
        }
    }
}
