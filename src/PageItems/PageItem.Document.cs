/*
 * Fits a marked-content sequence into the document model as a content node. It reads its MCID and
 * attributes from its property list, and its text and visible bounds by walking the drawn children
 * recursively, so nested sequences contribute too. The owning structure element is found through
 * the parent tree by the page's StructParents together with the MCID. Children can be removed one
 * by one or all at once.
 */
using ContentNodes;
using DictionaryTypes;
using ElementChildren;
using ErrorKinds;
using TagAttributes;
using KeyModels;
using ObjectReferences;
using ObjectTypes;
using RenderContexts;

namespace PageItems
{
    /// <summary>
    /// Marked content as the document model sees it: a content node of its page's content.
    /// </summary>
    internal partial class PageItem : IContentNode
    {
        /// <summary>
        /// The context must be a RenderContext; the cast throws for any other IObjectReference.
        /// </summary>
        public PageItem(IObjectReference context, string tag) : this((RenderContext)context, tag)
        {
        }

        bool IContentNode.IsMarkedContent => IsMarkedContent();

        int? IContentNode.MCID
        {
            get { return MCID; }
            // Writes into the property list itself, so the MCID getter, which reads the same list,
            // sees the new value at once.
            set { Properties.Set(CMapOperator.MCID, value == null ? null : new PdfIntegers.PdfInteger(value.Value)); }
        }

        /// <summary>
        /// A view over the live property list, so later changes to the list show through its
        /// properties.
        /// </summary>
        public ITagAttributes GetAttributeSet() => new MarkedContentAttributes(Properties);

        /// <summary>
        /// The text drawn inside, in drawing order.
        /// </summary>
        public string UnicodeText
        {
            get
            {
                System.Text.StringBuilder text = new System.Text.StringBuilder();
                AppendText(this, text);
                return text.ToString();
            }
        }

        private static void AppendText(ObjectKinds.ElementCollection collection, System.Text.StringBuilder text)
        {
            // Children in drawing order; nested collections are descended into, and children that
            // are neither glyph runs nor collections add nothing.
            foreach (ElementChild child in collection)
            {
                if (child is TextElements.ColoredElement glyphs)
                    text.Append(glyphs.UnicodeText);
                else if (child is ObjectKinds.ElementCollection inner)
                    AppendText(inner, text);
            }
        }

        public Rectangle2 GetRectangle() => GetBounds();

        /// <summary>
        /// Built from the children's visible bounds, not the stored bounds; null when no child
        /// shows anything.
        /// </summary>
        public Rectangle2 GetBoundingBox() => VisibleBounds(this);

        private static Rectangle2 VisibleBounds(ObjectKinds.ElementCollection collection)
        {
            Rectangle2 bounds = null;
            foreach (ElementChild child in collection)
            {
                // A nested collection gives the union of its own children's visible bounds; any
                // other child gives its own, which may be null.
                Rectangle2 shown = child is ObjectKinds.ElementCollection inner ? VisibleBounds(inner) : child.AsContentItem().GetVisibleBounds();
                // Null bounds are skipped, so the result stays null only when nothing inside is
                // visible.
                if (shown != null)
                    bounds = bounds == null ? shown : Geometry.RectangleBounds.Union(bounds, shown);
            }
            return bounds;
        }

        /// <summary>
        /// The marked content this one is nested in; null at the top of the content.
        /// </summary>
        public PageItem GetParentNode()
        {
            ObjectKinds.ElementCollection parent = Parent;
            while (parent != null && !(parent is PageItem))
                parent = parent.Parent;
            // The loop stops only on null or a PageItem, so this cast cannot fail.
            return (PageItem)parent;
        }

        /// <summary>
        /// False without a property list; otherwise true when either the Alt or the ActualText key
        /// is present, whatever its value.
        /// </summary>
        public bool HasAlternateText() => Properties != null && (Properties.ContainsKey(CMapOperator.Alt) || Properties.ContainsKey(CMapOperator.ActualText));

        public IObjectReference GetTransform() => Context;

        /// <summary>
        /// The page's key into the parent tree, read through the content context; GetNodeAt pairs
        /// it with the MCID.
        /// </summary>
        public int? StructParents => Context.StructParents;

        /// <summary>
        /// Whether the tree's parent tree gives an element that owns this marked content.
        /// </summary>
        public bool ContainsNode(StructureTrees.IStructureTree tree) => GetNodeAt(tree) != null;

        /// <summary>
        /// The element owning this marked content, found by its MCID through the parent tree; null
        /// without an MCID or an owner.
        /// </summary>
        public ElementTypes.StructureElement GetNodeAt(StructureTrees.IStructureTree tree)
        {
            // Only a PageContent root can look elements up; any other tree gives null, just as a
            // missing MCID does.
            ContentRoots.PageContent root = tree as ContentRoots.PageContent;
            return root == null || MCID == null ? null : root.GetElement(StructParents, MCID.Value);
        }

        void IContentNode.Remove(ElementChild element) => Remove(element);

        public void RemoveAt(int index) => Remove(GetChild(index));

        public void Clear()
        {
            // Removes from the end, so the remaining children keep their indices while the
            // sequence is emptied.
            while (Count > 0)
                RemoveAt(Count - 1);
        }

        /// <summary>
        /// Reads the text entries straight from the property list on each access, with no caching.
        /// </summary>
        private class MarkedContentAttributes : ITagAttributes
        {
            private readonly DictionaryObject properties;

            public MarkedContentAttributes(DictionaryObject properties)
            {
                this.properties = properties;
            }

            public string ActualText => GetText(CMapOperator.ActualText);
            public string Alt => GetText(CMapOperator.Alt);
            public string E => GetText(CMapOperator.E);
            public string Lang => GetText(CMapOperator.Lang);

            public PdfObject GetProperties() => properties;

            private string GetText(CMapOperator key)
            {
                // A missing property list, key or string gives null; otherwise the string's raw
                // bytes are decoded by Evaluator.Decode.
                byte[] data = properties?.LookupString(key)?.GetBytes();
                return data == null ? null : Evaluation.Evaluator.Decode(data);
            }
        }
    }
}
