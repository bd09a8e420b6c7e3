/*
 * Base for nodes in a parent/child tree. Each node holds its own child list and a link back to its
 * parent, and PrepareForSave passes itself down through every descendant, depth first.
 */
using System.Collections.Generic;

namespace DocumentTree
{
    internal abstract class TreeNode
    {
        private readonly List<TreeNode> _children;
        private TreeNode _parent;

        public TreeNode Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public virtual void PrepareForSave()
        {
            foreach (TreeNode pageChild in _children)
            {
                // Null entries are skipped, so one null child does not stop the walk.
                pageChild?.PrepareForSave();
            }
        }

        internal void AddChild(TreeNode child)
        {
            child.Parent = this;
            _children.Add(child);
        }

        internal void RemoveChild(TreeNode child)
        {
            _children.Remove(child);
        }

        protected TreeNode()
        {
            _children = new List<TreeNode>();
        }
    }
}
