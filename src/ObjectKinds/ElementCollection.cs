/*
 * Keeps an ordered list of child elements. Add and Insert set each child's Parent to this
 * collection, Remove clears it, and every change sets the render context's IsModified flag.
 * Enumeration and index access follow list order, and GetBounds unions the children's bounds.
 */
using System.Collections;
using System.Collections.Generic;
using ElementChildren;
using ErrorKinds;
using Geometry;
using RenderContexts;

namespace ObjectKinds
{
    /// <summary>
    /// An element that holds others in drawing order; adding a child makes this its parent.
    /// </summary>
    internal class ElementCollection : ElementChild, IEnumerable<ElementChild>
    {
        private readonly List<ElementChild> children = new List<ElementChild>();

        public ElementCollection(RenderContext context) : base(context)
        {
        }

        public int Count => children.Count;

        public ElementChild GetChild(int index) => children[index];

        public void Add(ElementChild child)
        {
            child.Parent = this;
            children.Add(child);
            Context.IsModified = true;
        }

        public void Insert(int index, ElementChild child)
        {
            child.Parent = this;
            children.Insert(index, child);
            Context.IsModified = true;
        }

        public void Remove(ElementChild child)
        {
            // Only a child actually found in the list has its Parent cleared and the context
            // marked modified; removing an absent child changes nothing.
            if (children.Remove(child))
            {
                child.Parent = null;
                Context.IsModified = true;
            }
        }

        public int IndexOf(ElementChild child) => children.IndexOf(child);

        public override Rectangle2 GetBounds()
        {
            // The result is null when there are no children or none reports bounds. The first
            // non-null bounds are taken as they are, and later ones are unioned in.
            Rectangle2 bounds = null;
            foreach (ElementChild child in children)
            {
                Rectangle2 childBounds = child.GetBounds();
                if (childBounds != null)
                    bounds = bounds == null ? childBounds : bounds.Union(childBounds);
            }
            return bounds;
        }

        public IEnumerator<ElementChild> GetEnumerator() => children.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
