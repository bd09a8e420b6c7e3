using ElementChildren;
using ObjectKinds;
using PageItems;

namespace RenderContexts
{
    /// <summary>
    /// What one content stream produced: its elements as a tree under marked content, and the
    /// StructParents of its page or form, which ties its MCIDs to the structure tree.
    /// </summary>
    internal partial class RenderContext
    {
        private readonly ElementCollection elements;

        public RenderContext(int? structParents)
        {
            StructParents = structParents;
            elements = new ElementCollection(this);
        }

        public int? StructParents { get; set; }

        /// <summary>
        /// Set when an element is added, removed or changed after the content was read, so that
        /// saving writes the content back.
        /// </summary>
        public bool IsModified { get; set; }

        public ElementCollection GetObject() => elements;

        public ElementCollection GetContentItems() => GetObject();

        /// <summary>
        /// The marked content with this MCID, searched in drawing order; null when none has it.
        /// </summary>
        public PageItem GetObjectAt(int mcid) => Find(elements, mcid);

        private static PageItem Find(ElementCollection collection, int mcid)
        {
            foreach (ElementChild child in collection)
            {
                if (child is PageItem item && item.MCID == mcid)
                    return item;
                if (child is ElementCollection inner)
                {
                    PageItem found = Find(inner, mcid);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
