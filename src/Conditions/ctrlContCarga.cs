/*
 * Supplies a condition that always holds, and a tree node that links to a sibling through Next and
 * to a parent, and holds a list of conditions as its children.
 */
#region Using directives

using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraLayout;

using Conditions;
using Hierarchy;

#endregion

namespace Conditions
{
    /// <summary>
    /// Reports itself satisfied unconditionally, so any rule using it always passes.
    /// </summary>
    internal class AlwaysTrueCondition : Rules.Condition
    {
        public override bool IsSatisfied()
        {
            return true;
        }
    }
}

namespace Hierarchy
{
    class TreeNode
    {
        private TreeNode next;
        public TreeNode Next { get { return next; } set { next = value; } }
        private TreeNode parent;
        private List<Rules.Condition> children;
        public TreeNode GetParent() { return parent; }
        public void SetParent(TreeNode a) { parent = a; }
        public List<Rules.Condition> GetChildren() { return children; }
        private void SetChildren(List<Rules.Condition> a) { children = a; }
        public TreeNode()
        {
            // Children start as an empty list, not null, and the setter is private, so GetChildren
            // never returns null.
            SetChildren(new List<Rules.Condition>());
        }
        /// <summary>
        /// Returns false here; subclasses may override it.
        /// </summary>
        public virtual bool IsLeaf() { return false; }
        /// <summary>
        /// Throws InvalidCastException at run time unless this instance actually derives from
        /// Views.NodeView.
        /// </summary>
        public Views.NodeView AsView() { return (Views.NodeView)this; }
    }
}
