/*
 * Works out which parts of a PDF page belong to a node in the structure tree and fills the form's
 * panels with them. It lists a page item's text attributes as rows in the page tree. It also turns
 * structure elements, content items, element sources and annotations into System.Drawing regions
 * in scaled image coordinates. Every region builder reads the same page box from pageLayout and
 * applies the same shift, scale and vertical flip. Other members paint the overlay image, find the
 * first page an element touches, centre the progress panel, start the background load and expand
 * structure nodes on demand.
 */
using App.Documents.Views;
using Annotations = AnnotationModels;
using ElementSources = Elements;
using Geometry;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using TallComponents.PDF.Rasterizer;

namespace App.Documents.Views {
    internal partial class StructuralViewForm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Appends rows to pageTree, each with a label and a value column, and most with a third
        /// column. The four attribute rows (actual, alternate and expansion text, and language)
        /// share a pattern. A null attribute gives empty value and third columns. A non-null one is
        /// wrapped in looked-up strings after a looked-up substring replacement, and gets a
        /// non-empty third column.
        /// </summary>
        private void ShowElementProperties(PageItems.PageItem item) {
            object[] row;
            string tag = item.Tag;
            // The first row shows the item's tag between two looked-up strings, so it is never
            // blank.
            row = new object[] { ResourceKeys.StringLookup.GetMessage(unchecked(-(388433311)) ^ -388441511), string.Concat(ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084469880), tag, ResourceKeys.StringLookup.GetMessage(1344253222 << 5 ^ 66435276)), ResourceKeys.StringLookup.GetMessage(627685273 ^ 627677147) };
            pageTree.AppendNode(row, -1);
            string actualText = item.GetAttributeSet().ActualText;
            row = new object[] { WELRENIX.Properties.Resources.StructuralView_AddMarkedContentproperties_Actual_Text, actualText != null ? string.Concat(ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694743396), actualText.Replace(ResourceKeys.StringLookup.GetMessage(627685273 ^ 627682179), ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30421044)), ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498676186)) : "", actualText != null ? ResourceKeys.StringLookup.GetMessage(-607174456 ^ -607166326) : "" };
            pageTree.AppendNode(row, -1);
            string alternateText = item.GetAttributeSet().Alt;
            row = new object[] { WELRENIX.Properties.Resources.StructuralView_AddMarkedContentproperties_Alternate_Text, alternateText != null ? string.Concat(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881512406), alternateText.Replace(ResourceKeys.StringLookup.GetMessage(625945759 ^ 625946757), ResourceKeys.StringLookup.GetMessage(941272533 ^ 941273589)), ResourceKeys.StringLookup.GetMessage(-1498671062 ^ -1498676186)) : "", alternateText != null ? ResourceKeys.StringLookup.GetMessage(-2040297712 ^ -2040289454) : "" };
            pageTree.AppendNode(row, -1);
            string expansionText = item.GetAttributeSet().E;
            row = new object[] { WELRENIX.Properties.Resources.StructuralView_AddMarkedContentproperties_Expansion_Text, expansionText != null ? string.Concat(ResourceKeys.StringLookup.GetMessage(379899479 ^ 379900507), expansionText.Replace(ResourceKeys.StringLookup.GetMessage(-940753645 << 1 ^ -1881512388), ResourceKeys.StringLookup.GetMessage(444334129 ^ 2142577806 ^ 1707686047)), ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30421016)) : "", expansionText != null ? ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69868976) : "" };
            pageTree.AppendNode(row, -1);
            string language = item.GetAttributeSet().Lang;
            row = new object[] { WELRENIX.Properties.Resources.StructuralView_AddMarkedContentproperties_Language, language != null ? string.Concat(ResourceKeys.StringLookup.GetMessage(-1854302880 ^ -1854305940), language.Replace(ResourceKeys.StringLookup.GetMessage(1136729771 ^ -1378469942 ^ -300468869), ResourceKeys.StringLookup.GetMessage(unchecked(-392512513 + 1865958121) ^ 1473438408)), ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834507794)) : "", language != null ? ResourceKeys.StringLookup.GetMessage(1795043136 ^ 1795034882) : "" };
            pageTree.AppendNode(row, -1);
            // The two extra rows appear only when the item reports alternate text. Each row reads
            // one key from the attribute set's property dictionary.
            if (item.HasAlternateText() && item.GetAttributeSet() != null) {
                DictionaryTypes.DictionaryObject properties = item.GetAttributeSet().GetProperties().AsDictionary();
                string firstName = "";
                ObjectTypes.PdfObject firstValue = properties.GetValue(KeyModels.CMapOperator.PrimaryKey);
                // A key that is missing or holds a non-name object leaves the value column as an
                // empty string, but the row is still added.
                if (firstValue != null && firstValue.IsName()) {
                    firstName = firstValue.AsName().Name;
                }
                row = new object[] { ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493853213), firstName };
                pageTree.AppendNode(row, -1);
                string secondName = "";
                ObjectTypes.PdfObject secondValue = properties.GetValue(KeyModels.CMapOperator.SecondaryKey);
                if (secondValue != null && secondValue.IsName()) {
                    secondName = secondValue.AsName().Name;
                }
                row = new object[] { ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371761092), secondName };
                pageTree.AppendNode(row, -1);
            }
        }

        /// <summary>
        /// Copies overlayImage unscaled to the control's top-left corner on every repaint. The
        /// image must already be built at the control's scale.
        /// </summary>
        private void OnOverlayPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
            e.Graphics.DrawImage(overlayImage, 0, 0);
        }

        /// <summary>
        /// Builds the region covered by all of an element's content on one page. It unions the
        /// rectangles gathered by CollectPageRegion. Rectangles use the same transform as
        /// BuildElementRegion: x = (X - box.Left) * scale and y = pageHeight - (Top - box.Bottom) *
        /// scale.
        /// </summary>
        private System.Drawing.Region BuildPageRegion(ElementTypes.StructureElement element, int pageIndex, float scale, float pageHeight) {
            Regions.RegionBuilder references = CollectPageRegion(pageIndex, element);
            TallComponents.PDF.Rasterizer.Rectangle box = pageLayout.GetPageBox(pageIndex);
            float left = 0f;
            float bottom = 0f;
            // With no page box the origin stays at 0,0, and coordinates are only scaled and
            // flipped.
            if (box != null) {
                left = (float)box.Left;
                bottom = (float)box.Bottom;
            }
            System.Drawing.Region region = new System.Drawing.Region();
            // A new Region is infinite, so it must be emptied before unions. Otherwise every union
            // would still yield the whole plane.
            region.MakeEmpty();
            System.Collections.Generic.IEnumerator<ItemReferences.ItemReference> enumerator = references.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    ErrorKinds.Rectangle2 rect = enumerator.Current.GetRectangle();
                    // References without a rectangle are skipped and add nothing to the region.
                    if (rect != null) {
                        // Example: box Left 10 and Bottom 20, scale 2, pageHeight 1584, rect X
                        // 110, Top 420, 50 by 30. This gives x = 200, y = 1584 - 800 = 784, and
                        // size 100 by 60. Subtracting from pageHeight flips the bottom-up page
                        // axis into the image's top-down axis.
                        System.Drawing.RectangleF bounds = new System.Drawing.RectangleF((float)((rect.GetX() - left) * scale), (float)(pageHeight - (rect.GetTop() - bottom) * scale), (float)(rect.Width * scale), (float)(rect.Height * scale));
                        region.Union(bounds);
                    }
                }
            } finally {
                if (enumerator != null) {
                    enumerator.Dispose();
                }
            }
            return region;
        }

        /// <summary>
        /// Walks the element's kids depth first and collects item references for one page. Nested
        /// structure elements recurse. Content item references are resolved through that page's
        /// transform and expanded by CollectMarkedRegion.
        /// </summary>
        private Regions.RegionBuilder CollectPageRegion(int pageIndex, ElementTypes.StructureElement element) {
            Regions.RegionBuilder result = new Regions.RegionBuilder();
            System.Collections.Generic.IEnumerator<PageElements.IPageElement> kids = element.Kids.GetEnumerator();
            try {
                while (kids.MoveNext()) {
                    PageElements.IPageElement kid = kids.Current;
                    ElementTypes.StructureElement child = (object)kid as ElementTypes.StructureElement;
                    if (child != null) {
                        result.AddRange(CollectPageRegion(pageIndex, child));
                    } else {
                        RefModels.ContentItemReference reference = (object)kid as RefModels.ContentItemReference;
                        // References to any other page are skipped. A multi-page element therefore
                        // yields only the pieces on pageIndex.
                        if (reference != null && reference.Page.Index == pageIndex) {
                            PageItems.PageItem item = (PageItems.PageItem)document.Pages[reference.Page.Index].GetTransform().FindItem(reference);
                            // A reference the transform cannot resolve to an item adds nothing.
                            if (item != null) {
                                result.AddRange(CollectMarkedRegion(item));
                            }
                        }
                    }
                }
            } finally {
                if (kids != null) {
                    kids.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Flattens an element collection into bounds. Content items add their own bounds, and
        /// artifacts are searched recursively through their resources. Children of any other kind
        /// add nothing.
        /// </summary>
        private Regions.RegionBuilder CollectMarkedRegion(ObjectKinds.ElementCollection items) {
            Regions.RegionBuilder result = new Regions.RegionBuilder();
            System.Collections.Generic.IEnumerator<ElementChildren.ElementChild> enumerator = items.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    ElementChildren.ElementChild child = enumerator.Current;
                    if (child.IsContentItem()) {
                        result.Add(child.GetBounds());
                    } else if (child.IsArtifact()) {
                        result.AddRange(CollectMarkedRegion(child.GetResources()));
                    }
                }
            } finally {
                if (enumerator != null) {
                    enumerator.Dispose();
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the highlight region for whatever object a tree node holds. It checks the
        /// object's type in order: page, element source, page item, annotation holder, and finally
        /// structure element. Any other type fails the final cast.
        /// </summary>
        private System.Drawing.Region BuildElementRegion(object element, int pageIndex, float scale, float pageHeight) {
            TallComponents.PDF.Rasterizer.Rectangle box = pageLayout.GetPageBox(pageIndex);
            float left = 0f;
            float bottom = 0f;
            if (box != null) {
                left = (float)box.Left;
                bottom = (float)box.Bottom;
            }
            // A whole page gives an empty region, so nothing is highlighted.
            if (element is PageModel.Page2) {
                System.Drawing.Region pageRegion = new System.Drawing.Region();
                pageRegion.MakeEmpty();
                return pageRegion;
            }
            PageItems.PageItem item;
            Annotations.AnnotationHolder annotationHolder;
            System.Drawing.Region region;
            ElementSources.ElementSource source;
            if (element is ElementSources.ElementSource) {
                source = (ElementSources.ElementSource)structureTree.FocusedNode.Tag;
                // The element source's bounding box is preferred. Its bounds rectangle is used
                // next, and an empty region is returned when neither exists.
                if (source.GetBoundingBox() != null) {
                    return new System.Drawing.Region(new System.Drawing.RectangleF((float)((source.GetBoundingBox().GetX() - left) * scale), (float)(pageHeight - (source.GetBoundingBox().GetTop() - bottom) * scale), (float)(source.GetBoundingBox().Width * scale), (float)(source.GetBoundingBox().Height * scale)));
                }
                if (source.GetBounds() != null) {
                    return new System.Drawing.Region(new System.Drawing.RectangleF((float)((source.GetBounds().GetRectangle().GetX() - left) * scale), (float)(pageHeight - (source.GetBounds().GetRectangle().GetTop() - bottom) * scale), (float)(source.GetBounds().GetRectangle().Width * scale), (float)(source.GetBounds().GetRectangle().Height * scale)));
                }
                System.Drawing.Region sourceRegion = new System.Drawing.Region();
                sourceRegion.MakeEmpty();
                return sourceRegion;
            }
            item = element as PageItems.PageItem;
            if (item != null) {
                if (item.GetBoundingBox() == null) {
                    System.Drawing.Region itemRegion = new System.Drawing.Region();
                    itemRegion.MakeEmpty();
                    return itemRegion;
                }
                return new System.Drawing.Region(new System.Drawing.RectangleF((float)((item.GetBoundingBox().GetX() - left) * scale), (float)(pageHeight - (item.GetBoundingBox().GetTop() - bottom) * scale), (float)(item.GetBoundingBox().Width * scale), (float)(item.GetBoundingBox().Height * scale)));
            }
            annotationHolder = element as Annotations.AnnotationHolder;
            object annotation;
            AnnotationDictionaries.AnnotationDictionary annotationDictionary;
            if (annotationHolder != null) {
                annotation = annotationHolder.GetAnnotation();
                if (annotation != null) {
                    annotationDictionary = annotation as AnnotationDictionaries.AnnotationDictionary;
                    if (annotationDictionary != null) {
                        // Annotation rectangles are corner pairs, so width is Urx - Llx and height
                        // is Ury - Lly. The upper edge Ury is flipped to give the top y. Example:
                        // Llx 100, Lly 200, Urx 150, Ury 230 with no offset and scale 1 gives a 50
                        // by 30 rectangle at y = pageHeight - 230.
                        return new System.Drawing.Region(new System.Drawing.RectangleF((float)((annotationDictionary.GetRect().GetLlx() - left) * scale), (float)(pageHeight - (annotationDictionary.GetRect().GetUry() - bottom) * scale), (float)((annotationDictionary.GetRect().GetUrx() - annotationDictionary.GetRect().GetLlx()) * scale), (float)((annotationDictionary.GetRect().GetUry() - annotationDictionary.GetRect().GetLly()) * scale)));
                    }
                    throw new System.NotImplementedException(ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333545554));
                }
                // A holder with no annotation object gives an empty region.
                System.Drawing.Region annotationRegion = new System.Drawing.Region();
                annotationRegion.MakeEmpty();
                return annotationRegion;
            }
            // For a structure element, the region is the union of its kids' regions on pageIndex.
            // Kids on other pages contribute nothing.
            ElementTypes.StructureElement structureElement = (ElementTypes.StructureElement)element;
            region = new System.Drawing.Region();
            region.MakeEmpty();
            System.Collections.Generic.IEnumerator<PageElements.IPageElement> kids = structureElement.Kids.GetEnumerator();
            try {
                while (kids.MoveNext()) {
                    PageElements.IPageElement kid = kids.Current;
                    if (kid.IsSpan()) {
                        // Span kids recurse with the same page, scale and height, so nested
                        // elements are filtered by page the same way.
                        region.Union(BuildElementRegion((object)kid as ElementTypes.StructureElement, pageIndex, scale, pageHeight));
                    } else if (kid.IsBlock()) {
                        RefModels.ContentItemReference reference = (RefModels.ContentItemReference)kid;
                        // Block kids are content references. The node is looked up by ID in that
                        // page's transform.
                        PageModel.Page2 page = new PageModel.Page2(reference.Page);
                        ContentNodes.IContentNode node = page.GetTransform().FindNode(reference.ID);
                        // Both the page check and a non-null node and bounding box are required.
                        // Otherwise the kid is skipped rather than adding an empty rectangle.
                        if (page.Index == pageIndex && node != null && node.GetBoundingBox() != null) {
                            region.Union(new System.Drawing.Region(new System.Drawing.RectangleF((float)((node.GetBoundingBox().GetX() - left) * scale), (float)(pageHeight - (node.GetBoundingBox().GetTop() - bottom) * scale), (float)(node.GetBoundingBox().Width * scale), (float)(node.GetBoundingBox().Height * scale))));
                        }
                    } else if (kid.IsInline()) {
                        Annotations.AnnotationHolder holder = (Annotations.AnnotationHolder)kid;
                        int holderPageIndex;
                        // An inline holder without its own page takes the page of its parent
                        // structure element.
                        if (holder.Page != null) {
                            holderPageIndex = holder.Page.Index;
                        } else {
                            holderPageIndex = ((ElementTypes.StructureElement)holder.Parent).Page.Index;
                        }
                        if (pageIndex == holderPageIndex && holder.GetAnnotation() != null) {
                            AnnotationDictionaries.AnnotationDictionary dictionary = holder.GetAnnotation() as AnnotationDictionaries.AnnotationDictionary;
                            if (dictionary != null) {
                                float x = (float)((dictionary.GetRect().GetLlx() - left) * scale);
                                float y = (float)(pageHeight - (dictionary.GetRect().GetUry() - bottom) * scale);
                                float width = (float)((dictionary.GetRect().GetUrx() - dictionary.GetRect().GetLlx()) * scale);
                                float height = (float)((dictionary.GetRect().GetUry() - dictionary.GetRect().GetLly()) * scale);
                                region.Union(new System.Drawing.Region(new System.Drawing.RectangleF(x, y, width, height)));
                            }
                        }
                    }
                }
            } finally {
                if (kids != null) {
                    kids.Dispose();
                }
            }
            return region;
        }

        /// <summary>
        /// Returns the page index of the first kid, in depth-first order, that names a page, or -1
        /// if none does. BuildElementRegion's page-matching depends on a page chosen this way.
        /// </summary>
        private int FindFirstPageIndex(ElementTypes.StructureElement element) {
            System.Collections.Generic.IEnumerator<PageElements.IPageElement> kids = element.Kids.GetEnumerator();
            try {
                while (kids.MoveNext()) {
                    PageElements.IPageElement kid = kids.Current;
                    if (kid.IsSpan()) {
                        int index = FindFirstPageIndex((object)kid as ElementTypes.StructureElement);
                        // A span with no page inside it does not end the search. Its later
                        // siblings are still checked.
                        if (index <= -1) {
                            continue;
                        }
                        return index;
                    }
                    // The first block or inline kid ends the search at once, even when later
                    // siblings sit on earlier pages.
                    if (kid.IsBlock()) {
                        return ((RefModels.ContentItemReference)kid).Page.Index;
                    }
                    if (kid.IsInline()) {
                        Annotations.AnnotationHolder holder = (Annotations.AnnotationHolder)kid;
                        if (holder.Page != null) {
                            return holder.Page.Index;
                        }
                        return ((ElementTypes.StructureElement)holder.Parent).Page.Index;
                    }
                }
            } finally {
                if (kids != null) {
                    kids.Dispose();
                }
            }
            return -1;
        }

        /// <summary>
        /// Integer division centres the panel in iconsTab. Example: a 400 by 300 tab and a 100 by
        /// 50 panel give location (150, 125).
        /// </summary>
        private void CenterProgressPanel() {
            progressPanel.Location = new System.Drawing.Point(iconsTab.Width / 2 - progressPanel.Width / 2, iconsTab.Height / 2 - progressPanel.Height / 2);
        }

        /// <summary>
        /// BackgroundWorker.RunWorkerAsync throws while the worker is busy, so the load starts only
        /// when the worker is idle and a node is selected. The selected node is passed as the work
        /// argument.
        /// </summary>
        private void StartLoadingIfIdle() {
            if (!loadWorker.IsBusy && selectedNode != null) {
                progressPanel.Show();
                loadWorker.RunWorkerAsync(selectedNode);
            }
        }

        /// <summary>
        /// Children are filled in synchronously just before a node opens. The wait cursor shows
        /// during PopulateNode, and the default cursor is set afterwards.
        /// </summary>
        private void OnBeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            PopulateNode(e.Node);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Recursively expands child nodes tagged with a structure element. Recursion goes down
        /// only through such nodes, and nodes with any other tag are left as they are, along with
        /// their subtrees.
        /// </summary>
        private void ExpandMarkedNodes(DevExpress.XtraTreeList.Nodes.TreeListNode parent) {
            System.Collections.IEnumerator enumerator = ((IEnumerable)parent.Nodes).GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = (DevExpress.XtraTreeList.Nodes.TreeListNode)enumerator.Current;
                    if (node.Tag is ElementTypes.StructureElement) {
                        node.Expanded = true;
                        ExpandMarkedNodes(node);
                    }
                }
            } finally {
                // The non-generic enumerator may or may not implement IDisposable, so it is
                // disposed only when the cast succeeds.
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }
    }
}
