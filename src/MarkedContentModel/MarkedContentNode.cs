using herJpUjahYtgTvSqrxu = PageItems;

namespace MarkedContentModel {
    /// <summary>
    /// Tree node that wraps one marked-content page item; it always reports itself as marked
    /// content.
    /// </summary>
    internal class MarkedContentNode : ContentTreeNodes.ContentTreeNode
    {
        private herJpUjahYtgTvSqrxu.PageItem markedContent;

        public MarkedContentNode(herJpUjahYtgTvSqrxu.PageItem item)
        {
            MarkedContent = item;
        }

        public herJpUjahYtgTvSqrxu.PageItem MarkedContent
        {
            get => this.markedContent;
            set => this.markedContent = value;
        }

        public override bool IsMarkedContent() => true;
    }
}
