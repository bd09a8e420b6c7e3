using ElementTypes;
using ObjectKinds;
using StructureTrees;

namespace PageItems
{
    /// <summary>
    /// The names the structure view calls a marked-content sequence's members by.
    /// </summary>
    internal partial class PageItem
    {
        /// <summary>
        /// Marked as content of the structure tree: it has an MCID.
        /// </summary>
        public bool aLB4g6qOdGF() => MCID.HasValue;

        public PageItem GetProperties() => this;

        public bool BelongsTo(IStructureTree tree) => ContainsNode(tree);

        /// <summary>
        /// The structure element whose kids hold this sequence's MCID.
        /// </summary>
        public StructureElement GetPage(IStructureTree tree) => GetNodeAt(tree);
    }
}
