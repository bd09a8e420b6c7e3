using ContentNodes;
using ObjectReferences;

namespace RenderContexts
{
    /// <summary>
    /// A page's or form's content as the document model sees it: the object its MCIDs refer to.
    /// </summary>
    internal partial class RenderContext : IObjectReference
    {
        IContentNode IObjectReference.GetObjectAt(int index) => GetObjectAt(index);

        /// <summary>
        /// The marked content a marked-content reference (MCR) points at.
        /// </summary>
        public IContentNode GetObjectByRef(RefModels.ContentItemReference reference) => GetObjectAt(reference.ID);

        public void SetStructParents(int? value)
        {
            StructParents = value;
        }
    }
}
