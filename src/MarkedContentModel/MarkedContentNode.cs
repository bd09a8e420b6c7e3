using herJpUjahYtgTvSqrxu = PageItems;

namespace MarkedContentModel {
    /// <summary>
    /// Tree node that wraps one marked-content page item; it always reports itself as marked
    /// content.
    /// </summary>
    internal class MarkedContentNode : ContentTreeNodes.T7aM88oB8DVaDcCC0vW7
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
