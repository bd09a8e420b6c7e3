
namespace MarkedContentModel {
    /// <summary>
    /// Wraps one page item as a content tree node whose IsMarkedContent always returns true.
    /// </summary>
    internal class MarkedContentNode : ContentTreeNodes.ContentTreeNode
    {
        private PageItems.PageItem markedContent;

        /// <summary>
        /// Stores the item through the property setter, which accepts any value, null included.
        /// </summary>
        public MarkedContentNode(PageItems.PageItem item)
        {
            MarkedContent = item;
        }

        public PageItems.PageItem MarkedContent
        {
            get => this.markedContent;
            set => this.markedContent = value;
        }

        public override bool IsMarkedContent() => true;
    }
}
