/*
 * Renders the structure view's preview and handles Control-clicks in the structure tree.
 * RenderHighlightedPage has the signature of a DoWork handler: it finds the page that the clicked
 * node's tag lies on and draws that page's image scaled into the icons tab. It fills the node's
 * area with a translucent color, fills related elements in red and writes the page number
 * underneath. OnRenderCompleted shows the returned WorkerResult or asks StartLoadingIfIdle for
 * another render, and OnPanelResize resizes previewImage and starts the same loading. Every read
 * of the document model here is done inside syncLock, the same lock the tree-population helpers
 * take.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Documents;
using ElementTypes;
using Elements;
using DecodeErrors;
using PageItems;
using PageObject = ContentStreams.ContentStream2;
using LayoutTreeNavigation;
using ObjectKinds;
using ObjectReferences;
using PageElements;
using PageModel;
using AnnotationModels;
using RefModels;
using StructureTree;

namespace App.Documents.Views
{
    partial class StructuralViewForm : XtraForm
    {
        /// <summary>
        /// Collapses the subtree under parentNode, but only through children whose Tag is a
        /// StructureElement; other children, such as page items or annotations, keep their state
        /// and their subtrees are not visited.
        /// </summary>
        private void CollapseChildren(TreeListNode parentNode)
        {
            foreach (TreeListNode treeListNode in parentNode.Nodes)
            {
                if (treeListNode.Tag is StructureElement)
                {
                    treeListNode.Expanded = false;
                    this.CollapseChildren(treeListNode);
                }
            }
        }

        private void RenderHighlightedPage(object sender, DoWorkEventArgs e)
        {
            // The worker argument must be the TreeListNode to preview; any other argument makes
            // this cast throw.
            TreeListNode treeListNode = (TreeListNode)e.Argument;
            object tag = treeListNode.Tag;
            Bitmap bitmap = new Bitmap(this.iconsTab.Width, this.iconsTab.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            // The bitmap starts white and is returned even when no page is found, so an unhandled
            // tag or a missing page gives a blank preview.
            graphics.Clear(Color.White);
            try
            {
                if (tag != null)
                {
                    Color color;
                    // -1 means no page was found; the whole drawing step below is skipped unless
                    // one of the branches sets a real index.
                    int pageIndex = -1;
                    lock (this.syncLock)
                    {
                        ElementSource elementSource = tag as ElementSource;
                        if (elementSource != null)
                        {
                            color = Color.FromArgb(128, 240, 126, 27);
                            // An element source is not itself checked; the walk starts at its
                            // parent and climbs until it finds a marked-content ancestor that has
                            // an MCID and belongs to this document's structure tree root. If no
                            // ancestor qualifies, markedElement ends as null and pageIndex stays
                            // -1.
                            ElementCollection markedElement = elementSource.GetParent();
                            while (markedElement != null)
                            {
                                if (markedElement.IsMarkedContent())
                                {
                                    int? mcid = markedElement.GetMarkedContentElement().GetProperties().MCID;
                                    if (mcid.HasValue && markedElement.GetMarkedContentElement().BelongsTo(this.document.GetNativeHandle().GetStructTreeRoot()))
                                    {
                                        break;
                                    }
                                }

                                markedElement = markedElement.GetParent();
                            }

                            if (markedElement != null)
                            {
                                // The MCID is looked up among the kids of the marked content's
                                // page. mcid.Value cannot fail here because the loop only stops
                                // early when HasValue is true. Only block kids, read as
                                // ContentItemReference, give a page index.
                                IStructElementList kids = markedElement.GetMarkedContentElement().GetPage(this.document.GetNativeHandle().GetStructTreeRoot()).Kids;
                                int? mcid = markedElement.GetMarkedContentElement().GetProperties().MCID;
                                IPageElement kid = kids.GetKidByMCID(mcid.Value);
                                if (kid.IsBlock())
                                {
                                    pageIndex = ((ContentItemReference)kid).Page.Index;
                                }
                            }
                        }
                        else if (tag is PageObject)
                        {
                            // Content-stream nodes sit directly under their page node, so the page
                            // index comes from the parent node's Page2 tag.
                            pageIndex = ((Page2)treeListNode.ParentNode.Tag).Index;
                            color = Color.FromArgb(128, 240, 126, 27);
                        }
                        else if (tag is PageItem)
                        {
                            PageItem pageItem = tag as PageItem;
                            color = Color.FromArgb(128, 240, 126, 27);
                            // Same ancestor walk as for element sources, except the page item
                            // itself is the first candidate tested.
                            ElementCollection markedElement = pageItem;
                            while (markedElement != null)
                            {
                                if (markedElement.IsMarkedContent())
                                {
                                    int? mcid = markedElement.GetMarkedContentElement().GetProperties().MCID;
                                    if (mcid.HasValue && markedElement.GetMarkedContentElement().BelongsTo(this.document.GetNativeHandle().GetStructTreeRoot()))
                                    {
                                        break;
                                    }
                                }

                                markedElement = markedElement.GetParent();
                            }

                            if (markedElement != null)
                            {
                                IStructElementList kids = markedElement.GetMarkedContentElement().GetPage(this.document.GetNativeHandle().GetStructTreeRoot()).Kids;
                                int? mcid = markedElement.GetMarkedContentElement().GetProperties().MCID;
                                IPageElement kid = kids.GetKidByMCID(mcid.Value);
                                if (kid.IsBlock())
                                {
                                    pageIndex = ((ContentItemReference)kid).Page.Index;
                                }
                            }
                        }
                        else if (tag is AnnotationHolder)
                        {
                            // An annotation uses its own page when it has one and falls back to
                            // its parent structure element's page otherwise. It is the only case
                            // drawn in blue.
                            AnnotationHolder annotationHolder = tag as AnnotationHolder;
                            if (annotationHolder.Page != null)
                            {
                                pageIndex = annotationHolder.Page.Index;
                            }
                            else
                            {
                                pageIndex = ((StructureElement)annotationHolder.Parent).Page.Index;
                            }

                            color = Color.FromArgb(128, 0, 141, 255);
                        }
                        else if (tag is Page2)
                        {
                            pageIndex = ((Page2)tag).Index;
                            color = Color.FromArgb(128, 240, 126, 27);
                        }
                        else
                        {
                            // Every remaining tag is cast to StructureElement; an unexpected type
                            // throws InvalidCastException, which the DecodeException handlers do
                            // not catch.
                            StructureElement structureElement = (StructureElement)tag;
                            color = Color.FromArgb(128, 112, 160, 46);
                            pageIndex = this.FindFirstPageIndex(structureElement);
                        }
                    }

                    if (pageIndex != -1)
                    {
                        // Leaves 24 pixels below the drawing area; the page label is drawn there,
                        // 7 pixels under the image.
                        int availableHeight = this.iconsTab.Height - 24;
                        int availableWidth = this.iconsTab.Width;
                        Bitmap pageImage = this.pageLayout.GetPageImage(pageIndex);
                        if (pageImage != null)
                        {
                            float aspectRatio = pageImage.Width / (float)pageImage.Height;
                            float drawWidth;
                            float drawHeight;
                            // Fits the page into the area while keeping its aspect ratio, with a
                            // 10-pixel margin on the limiting side. For example, a 400x576 tab
                            // gives a 400x552 area; a 600x800 page has ratio 0.75, and
                            // 0.75*552=414 exceeds 400, so drawWidth=390 and drawHeight=520.
                            if (aspectRatio * availableHeight > availableWidth)
                            {
                                drawWidth = availableWidth - 10;
                                drawHeight = drawWidth / aspectRatio;
                            }
                            else
                            {
                                drawHeight = availableHeight - 10;
                                drawWidth = drawHeight * aspectRatio;
                            }

                            // scale converts page units to pixels of the drawn image; continuing
                            // the example, a page height of 800 gives 520/800=0.65.
                            float pageHeight = (float)this.pageLayout.GetPageHeight(pageIndex);
                            // Centering offsets; in the example, (400-390)/2=5 and (552-520)/2=16.
                            int offsetX = (int)((availableWidth - drawWidth) / 2f);
                            int offsetY = (int)((availableHeight - drawHeight) / 2f);
                            float scale = drawHeight / pageHeight;
                            Region region;
                            Region relatedRegion = null;
                            // The lock is taken again only for region building, so the fitting
                            // arithmetic above runs without holding it.
                            lock (this.syncLock)
                            {
                                try
                                {
                                    StructureElement structureElement = tag as StructureElement;
                                    if (structureElement != null)
                                    {
                                        region = this.BuildPageRegion(structureElement, pageIndex, scale, drawHeight);
                                        // The element's role is resolved through the structure
                                        // tree's role map; when there is no struct tree root the
                                        // map passed is null.
                                        string role = LayoutTreeHelpers.ResolveValueOrNull(structureElement, this.document.GetNativeHandle().GetStructTreeRoot()?.RoleMap);
                                        if ("Caption".Equals(role, StringComparison.InvariantCultureIgnoreCase) ||
                                            "Figure".Equals(role, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            // For a Caption or Figure, each id from
                                            // GetTableHeaders is resolved under the nearest Figure
                                            // ancestor, and the regions of the matches are unioned
                                            // into relatedRegion. Matches that are null or have no
                                            // page are skipped.
                                            List<byte[]> ids = LayoutTreeHelpers.GetTableHeaders(structureElement);
                                            if (ids.Count > 0)
                                            {
                                                StructureElement figureElement = LayoutTreeHelpers.FindAncestorWithValue(structureElement, "Figure",
                                                    this.document.GetNativeHandle().GetStructTreeRoot()?.RoleMap);
                                                foreach (byte[] id in ids)
                                                {
                                                    StructureElement relatedElement = LayoutTreeHelpers.FindNodeById(figureElement, id);
                                                    int relatedPageIndex = this.FindFirstPageIndex(relatedElement);
                                                    if (relatedElement != null && relatedPageIndex != -1)
                                                    {
                                                        if (relatedRegion == null)
                                                        {
                                                            relatedRegion = this.BuildPageRegion(relatedElement, relatedPageIndex, scale, drawHeight);
                                                        }
                                                        else
                                                        {
                                                            relatedRegion.Union(this.BuildPageRegion(relatedElement, relatedPageIndex, scale, drawHeight));
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // For a Link, the regions of its span cells are added to
                                        // the same related region. Any exception while collecting
                                        // them is swallowed, so the main highlight is still drawn.
                                        if ("Link".Equals(role, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            try
                                            {
                                                StructureElement[] spanCells = LayoutTreeHelpers.GetSpanCells(structureElement,
                                                    this.document.GetNativeHandle().GetStructTreeRoot()?.RoleMap);
                                                if (spanCells != null)
                                                {
                                                    foreach (StructureElement spanCell in spanCells)
                                                    {
                                                        int spanPageIndex = this.FindFirstPageIndex(spanCell);
                                                        if (spanPageIndex != -1)
                                                        {
                                                            if (relatedRegion == null)
                                                            {
                                                                relatedRegion = this.BuildPageRegion(spanCell, spanPageIndex, scale, drawHeight);
                                                            }
                                                            else
                                                            {
                                                                relatedRegion.Union(this.BuildPageRegion(spanCell, spanPageIndex, scale, drawHeight));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Pages, page items, content streams and annotations get
                                        // their region from BuildElementRegion instead.
                                        region = this.BuildElementRegion(tag, pageIndex, scale, drawHeight);
                                    }
                                }
                                catch (DecodeException)
                                {
                                    // If decoding fails while a region is built, an empty region
                                    // is used, so the page image, border and label are still drawn
                                    // without a highlight.
                                    region = new Region();
                                    region.MakeEmpty();
                                }
                            }

                            // Regions are built relative to the image's top-left corner and are
                            // moved by the centering offsets here before filling.
                            region.Translate(offsetX, offsetY);
                            graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            graphics.InterpolationMode = InterpolationMode.Default;
                            graphics.DrawImage(pageImage, offsetX, offsetY, drawWidth, drawHeight);
                            graphics.DrawRectangle(new Pen(Color.Black), offsetX, offsetY, drawWidth, drawHeight);
                            // The fill is painted after the page image and border, so the
                            // translucent color sits over the page content. The red related fill
                            // (alpha 63) is painted after it and lies on top.
                            graphics.FillRegion(new SolidBrush(color), region);
                            if (relatedRegion != null)
                            {
                                relatedRegion.Translate(offsetX, offsetY);
                                SolidBrush solidBrush = new SolidBrush(Color.FromArgb(63, 255, 0, 0));
                                graphics.FillRegion(solidBrush, relatedRegion);
                                solidBrush.Dispose();
                            }

                            using (Font font = new Font("Verdana", 8f))
                            {
                                SolidBrush textBrush = new SolidBrush(Color.Black);
                                // The displayed page number is 1-based (pageIndex + 1). It is the
                                // second argument to message 5190, after the resource string.
                                string pageLabel = string.Format(ResourceKeys.StringLookup.GetMessage(5190), WELRENIX.Properties.Resources.StructuralView_backgroundWorker1_DoWork_Page_, pageIndex + 1);
                                SizeF labelSize = graphics.MeasureString(pageLabel, font);
                                float labelX = offsetX + (drawWidth - labelSize.Width) / 2f;
                                float labelY = offsetY + drawHeight + 7f;
                                graphics.DrawString(pageLabel, font, textBrush, labelX, labelY);
                            }
                        }
                    }
                }
            }
            catch (DecodeException)
            {
            }

            // A result is always produced, even after a DecodeException in the outer try. Tag lets
            // OnRenderCompleted compare it with the node selected at that moment.
            StructuralViewForm.WorkerResult workerResult = new StructuralViewForm.WorkerResult();
            workerResult.Image = bitmap;
            workerResult.Tag = tag;
            e.Result = workerResult;
        }

        private void OnPanelResize(object sender, EventArgs e)
        {
            // Skips resizing while the panel has zero width or height, since a Bitmap cannot be
            // created with a zero dimension.
            if (this.iconsTab.Height == 0 || this.iconsTab.Width == 0)
            {
                return;
            }

            Graphics graphics = this.iconsTab.CreateGraphics();
            try
            {
                // This Bitmap constructor takes the resolution from the panel's Graphics, which is
                // disposed right after.
                this.previewImage = new Bitmap(this.iconsTab.Width, this.iconsTab.Height, graphics);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }

            this.RefreshPreview();
            this.StartLoadingIfIdle();
        }

        private void OnRenderCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StructuralViewForm.WorkerResult workerResult = (StructuralViewForm.WorkerResult)e.Result;
            // The result is shown when it was rendered for the current selection, or when its size
            // differs from the current previewImage; in both cases it replaces previewImage and
            // the progress panel is hidden.
            if (this.selectedNode.Tag == workerResult.Tag || workerResult.Image.Width != this.previewImage.Width ||
                workerResult.Image.Height != this.previewImage.Height)
            {
                this.progressPanel.Visible = false;
                this.previewImage = workerResult.Image;
                this.iconsTab.Refresh();
                return;
            }

            // Otherwise the result is stale and a new render is requested for the current state.
            this.StartLoadingIfIdle();
        }

        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo treeListHitInfo = this.structureTree.CalcHitInfo(e.Location);
            // Only left-button clicks on a cell are handled. ModifierKeys must equal Control
            // exactly, so Ctrl+Shift or a plain click does nothing here.
            if (e.Button != MouseButtons.Left || treeListHitInfo.HitInfoType != HitInfoType.Cell)
            {
                return;
            }

            if (!treeListHitInfo.Node.HasChildren)
            {
                if (ModifierKeys == Keys.Control)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // For a leaf, the node's children are added first and then the marked nodes
                    // are expanded, all inside BeginUpdate/EndUpdate so the tree repaints once.
                    this.HighlightNodeContent(treeListHitInfo.Node);
                    this.structureTree.BeginUpdate();
                    this.ExpandMarkedNodes(treeListHitInfo.Node);
                    this.structureTree.EndUpdate();
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            else if (ModifierKeys == Keys.Control)
            {
                this.Cursor = Cursors.WaitCursor;
                this.structureTree.BeginUpdate();
                // For a node that already has children, a Control-click collapses its
                // structure-element subtree instead.
                this.CollapseChildren(treeListHitInfo.Node);
                this.structureTree.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        private void HighlightNodeContent(TreeListNode node)
        {
            // Children are added only when the node has none, so a populated node is left as it
            // is. Only StructureElement and PageItem tags get children; other tags leave the node
            // unchanged.
            if (node.Nodes.Count == 0)
            {
                lock (this.syncLock)
                {
                    if (node.Tag is StructureElement)
                    {
                        StructureElement structureElement = node.Tag as StructureElement;
                        this.AddStructureNodes(structureElement.Kids, node);
                        return;
                    }

                    if (node.Tag is PageItem)
                    {
                        PageItem pageItem = node.Tag as PageItem;
                        this.PopulateNodes(pageItem, node);
                    }
                }
            }
        }

        private void OnBeforeExpand2(object sender, BeforeExpandEventArgs e)
        {
            // The expanding node's tag must be a Page2, or this cast throws. Its reference is
            // resolved to the page object, whose marked content becomes child nodes.
            IObjectReference reference = ((Page2)e.Node.Tag).GetReference();
            this.AddMarkedContentNodes(e.Node, reference.GetObject());
        }
    }
}
