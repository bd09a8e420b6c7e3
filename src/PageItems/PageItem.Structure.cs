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
        public PageItem GetProperties() => this;

        public bool BelongsTo(IStructureTree tree) => ContainsNode(tree);

        /// <summary>
        /// The structure element whose kids hold this sequence's MCID.
        /// </summary>
        public StructureElement GetPage(IStructureTree tree) => GetNodeAt(tree);
    }
}
