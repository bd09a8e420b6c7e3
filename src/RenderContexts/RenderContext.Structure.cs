using ContentNodes;

namespace RenderContexts
{
    /// <summary>
    /// The names the structure view looks marked content up by.
    /// </summary>
    internal partial class RenderContext
    {
        public IContentNode FindItem(RefModels.ContentItemReference reference) => GetObjectByRef(reference);

        public IContentNode FindNode(int mcid) => FindById(mcid);
    }
}
