using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace App.Documents.Views
{
    /// <summary>
    /// The members the other parts of the form name under other spellings, joined to one each,
    /// and the preview buffer and the worker's result.
    /// </summary>
    internal partial class StructuralViewForm : XtraForm
    {
        /// <summary>
        /// What the worker drew and the tag of the node it drew it for.
        /// </summary>
        private class WorkerResult
        {
            public Bitmap Image { get; set; }

            public object Tag { get; set; }
        }

        /// <summary>
        /// The preview tab's picture: blank at first, then the last page the worker drew.
        /// </summary>
        private Bitmap previewImage;

        private Bitmap backBuffer { get => previewImage; set => previewImage = value; }

        private Bitmap overlayImage => previewImage;

        /// <summary>
        /// Clears the preview to white and repaints the tab.
        /// </summary>
        private void RedrawCanvas()
        {
            using (var graphics = Graphics.FromImage(previewImage))
                graphics.Clear(Color.White);
            iconsTab.Invalidate();
        }

        private void RefreshPreview() => RedrawCanvas();

        private void AddStructureElementNode(ElementTypes.StructureElement element, TreeListNode node) => AddStructureNode(element, node);

        private void AddContentNode(ContentNodes.IContentNode content, TreeListNode node) => AddMarkedContentNode(content, node);

        private void PopulateNodes(PageItems.PageItem item, TreeListNode node) => AddContentNodes(item, node);

        private void LoadChildNodes(TreeListNode node) => HighlightNodeContent(node);

        private void PopulateNode(TreeListNode node) => HighlightNodeContent(node);

        private void CollapseMarkedNodes(TreeListNode node) => CollapseChildren(node);

        private void OnStructureTreeKeyDown(object sender, KeyEventArgs e) => TreeList_KeyDown(sender, e);

        private void OnStructureTreeMouseDown(object sender, MouseEventArgs e) => OnTreeMouseDown(sender, e);

        private void OnPageListBeforeExpand(object sender, BeforeExpandEventArgs e) => OnBeforeExpand2(sender, e);

        private void OnPageListFocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) => OnStructureFocusedNodeChanged(sender, e);

        private void OnIconsTabChanged(object sender, System.EventArgs e) => OnPanelResize(sender, e);

        private void OnLoadWorkerDoWork(object sender, DoWorkEventArgs e) => RenderHighlightedPage(sender, e);

        private void OnLoadWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => OnRenderCompleted(sender, e);
    }
}
