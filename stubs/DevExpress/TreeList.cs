// Stand-in for the DevExpress TreeList: a control with columns and a tree of nodes holding one
// value per column, shown through an inner TreeView whose items read the visible columns' values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// This stub has no column headers or cell editors, so these options change nothing, unlike
    /// DevExpress, where they govern editing, moving and sorting a column.
    /// </summary>
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowMove { get; set; } = true;

        public bool AllowSort { get; set; } = true;

        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    public class TreeListColumn
    {
        private string caption = string.Empty;
        private bool visible = true;
        private int visibleIndex = -1;

        public string Name { get; set; } = string.Empty;

        public string FieldName { get; set; } = string.Empty;

        public string Caption
        {
            get { return caption; }
            set { caption = value; TreeList?.Refresh(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; TreeList?.RefreshTexts(); }
        }

        /// <summary>
        /// The column's place among the visible columns; -1 keeps the order of Columns.
        /// </summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; TreeList?.RefreshTexts(); }
        }

        /// <summary>
        /// Width, Format, AppearanceCell and AppearanceHeader are stored but never applied, since
        /// the stub draws no cells or headers, unlike DevExpress.
        /// </summary>
        public int Width { get; set; } = 75;

        public TreeList TreeList { get; internal set; }

        public int AbsoluteIndex => TreeList == null ? -1 : TreeList.Columns.IndexOf(this);

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public FormatInfo Format { get; } = new FormatInfo();

        public UnboundColumnType UnboundType { get; set; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public int Count => columns.Count;

        public TreeListColumn this[int index] => columns[index];

        public TreeListColumn this[string fieldName] => columns.FirstOrDefault(c => c.FieldName == fieldName);

        public void Add(TreeListColumn column)
        {
            column.TreeList = treeList;
            columns.Add(column);
            treeList.RefreshTexts();
        }

        public void AddRange(TreeListColumn[] range)
        {
            foreach (TreeListColumn column in range)
            {
                Add(column);
            }
        }

        public int IndexOf(TreeListColumn column) => columns.IndexOf(column);

        public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// One row of the tree: a value per column (by position in Columns), its child nodes and the
    /// item that shows it.
    /// </summary>
    public class TreeListNode
    {
        private object[] values;
        private bool hasChildren;
        private TreeNode placeholder;

        internal TreeListNode(TreeList treeList, TreeListNode parentNode, int id, object[] values)
        {
            TreeList = treeList;
            ParentNode = parentNode;
            Id = id;
            this.values = values ?? new object[0];
            View = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(treeList, this);
        }

        internal TreeNode View { get; }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public int Id { get; }

        public TreeListNodes Nodes { get; }

        public object Tag { get; set; }

        public int ImageIndex { get; set; } = -1;

        public int SelectImageIndex { get; set; } = -1;

        public int StateImageIndex { get; set; } = -1;

        /// <summary>
        /// The tree shows one selected node, so selecting a node moves the selection to it.
        /// </summary>
        public bool Selected
        {
            get { return TreeList.View.SelectedNode == View; }
            set
            {
                if (value)
                {
                    TreeList.View.SelectedNode = View;
                }
                else if (Selected)
                {
                    TreeList.View.SelectedNode = null;
                }
            }
        }

        public TreeListNode FirstNode => Nodes.FirstNode;

        private TreeListNodes Owner => ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;

        public TreeListNode PrevNode
        {
            get
            {
                int index = Owner.IndexOf(this);
                return index > 0 ? Owner[index - 1] : null;
            }
        }

        public TreeListNode NextNode
        {
            get
            {
                int index = Owner.IndexOf(this);
                return index + 1 < Owner.Count ? Owner[index + 1] : null;
            }
        }

        /// <summary>
        /// True when the node has children or has been told it has: such a node shows an expand
        /// button, and expanding it raises BeforeExpand, where its children may be added.
        /// </summary>
        public bool HasChildren
        {
            get { return hasChildren || Nodes.Count > 0; }
            set
            {
                hasChildren = value;
                if (value && Nodes.Count == 0 && placeholder == null)
                {
                    placeholder = new TreeNode();
                    View.Nodes.Add(placeholder);
                }
                else if (!value)
                {
                    RemovePlaceholder();
                }
            }
        }

        public bool Expanded
        {
            get { return View.IsExpanded; }
            set
            {
                if (value == View.IsExpanded)
                {
                    return;
                }
                if (!value)
                {
                    View.Collapse();
                }
                else if (TreeList.RaiseBeforeExpand(this))
                {
                    TreeList.ExpandView(this);
                }
            }
        }

        public object GetValue(object columnID)
        {
            int index = TreeList.ColumnIndex(columnID);
            return index >= 0 && index < values.Length ? values[index] : null;
        }

        public void SetValue(object columnID, object value)
        {
            int index = TreeList.ColumnIndex(columnID);
            if (index < 0)
            {
                return;
            }
            if (index >= values.Length)
            {
                Array.Resize(ref values, index + 1);
            }
            values[index] = value;
            RefreshText();
        }

        internal void RemovePlaceholder()
        {
            if (placeholder != null)
            {
                View.Nodes.Remove(placeholder);
                placeholder = null;
            }
        }

        internal void RefreshText()
        {
            IEnumerable<int> shown = TreeList.Columns
                .Where(c => c.Visible)
                .OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex)
                .ThenBy(c => c.AbsoluteIndex)
                .Select(c => c.AbsoluteIndex);
            if (TreeList.Columns.Count == 0)
            {
                shown = Enumerable.Range(0, Math.Min(values.Length, 1));
            }
            // Each node shows its visible columns' values on one text line, joined by four spaces
            // with null values left out. DevExpress instead shows every column in its own cell
            // under a header.
            View.Text = string.Join("    ", shown.Where(i => i < values.Length && values[i] != null).Select(i => Convert.ToString(values[i])));
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public int Count => nodes.Count;

        public TreeListNode this[int index] => nodes[index];

        public TreeListNode FirstNode => nodes.Count > 0 ? nodes[0] : null;

        /// <summary>
        /// Adds a node holding nodeData: an array of values, one per column, or a single value for
        /// the first column.
        /// </summary>
        public TreeListNode Add(object nodeData)
        {
            return TreeList.AppendNode(nodeData, ParentNode);
        }

        public int IndexOf(TreeListNode node) => nodes.IndexOf(node);

        public void Remove(TreeListNode node)
        {
            if (nodes.Remove(node))
            {
                TreeList.Forget(node);
                node.View.Remove();
            }
        }

        public void Clear()
        {
            foreach (TreeListNode node in nodes.ToArray())
            {
                Remove(node);
            }
        }

        internal void Append(TreeListNode node)
        {
            nodes.Add(node);
            if (ParentNode == null)
            {
                TreeList.View.Nodes.Add(node.View);
            }
            else
            {
                ParentNode.RemovePlaceholder();
                ParentNode.View.Nodes.Add(node.View);
            }
        }

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public enum FilterMode { Default, Standard, Smart, Extended, ParentBranch, EntireBranch }

    public enum HitInfoType { None, Empty, Cell, Button, StateImage, SelectImage }

    /// <summary>
    /// This stub has no in-place editing, so Editable and ImmediateEditor change nothing, unlike
    /// DevExpress, where they control cell editors.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public bool ImmediateEditor { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        private readonly TreeView view;

        internal TreeListOptionsView(TreeView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Only ShowRoot reaches the inner TreeView; the other view options are kept without
        /// effect. In DevExpress they set the focus rectangle, grid lines, indicator and column
        /// header.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        public bool ShowHorzLines { get; set; } = true;

        public bool ShowVertLines { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowColumns { get; set; } = true;

        public bool ShowRoot
        {
            get { return view.ShowRootLines; }
            set { view.ShowRootLines = value; }
        }
    }

    /// <summary>
    /// This stub draws no focused-cell or focused-row appearance, so these flags change nothing,
    /// unlike DevExpress.
    /// </summary>
    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;

        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    /// <summary>
    /// The stub offers no column customization, column menu or filtering, so these options and
    /// OptionsFilter change nothing, unlike DevExpress.
    /// </summary>
    public class TreeListOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool AllowQuickHideColumns { get; set; } = true;
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; }

        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class BeforeExpandEventArgs : EventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }

        public bool CanExpand { get; set; } = true;
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node, HitInfoType hitInfoType)
        {
            Node = node;
            HitInfoType = hitInfoType;
        }

        public TreeListNode Node { get; }

        public HitInfoType HitInfoType { get; }
    }

    /// <summary>
    /// The tree control. Keys and mouse input on the inner TreeView are raised as this control's
    /// own events, at this control's coordinates.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        private readonly Dictionary<int, TreeListNode> nodesById = new Dictionary<int, TreeListNode>();
        private int nextId;
        private TreeListNode focusedNode;
        private bool expanding;

        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            Controls.Add(View);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsView = new TreeListOptionsView(View);
            View.AfterSelect += (sender, e) => OnFocusedNodeChanged(e.Node?.Tag as TreeListNode);
            View.BeforeExpand += (sender, e) => e.Cancel = !expanding && (!(e.Node.Tag is TreeListNode node) || !RaiseBeforeExpand(node));
            View.KeyDown += (sender, e) => OnKeyDown(e);
            View.KeyUp += (sender, e) => OnKeyUp(e);
            View.KeyPress += (sender, e) => OnKeyPress(e);
            View.MouseDown += (sender, e) => OnMouseDown(e);
            View.MouseUp += (sender, e) => OnMouseUp(e);
            View.MouseMove += (sender, e) => OnMouseMove(e);
            View.MouseClick += (sender, e) => OnMouseClick(e);
            View.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
            View.Click += (sender, e) => OnClick(e);
            View.DoubleClick += (sender, e) => OnDoubleClick(e);
        }

        internal TreeView View { get; }

        public TreeListColumnCollection Columns { get; }

        public TreeListNodes Nodes { get; }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsView OptionsView { get; }

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();

        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();

        /// <summary>
        /// The image lists and the nodes' ImageIndex, SelectImageIndex and StateImageIndex are
        /// stored but never drawn, unlike DevExpress, which shows those images beside each node.
        /// </summary>
        public object StateImageList { get; set; }

        public object SelectImageList { get; set; }

        public int TreeLevelWidth
        {
            get { return View.Indent; }
            set { View.Indent = value; }
        }

        public BorderStyles BorderStyle
        {
            get { return View.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { View.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                View.SelectedNode = value?.View;
                OnFocusedNodeChanged(value);
            }
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public event BeforeExpandEventHandler BeforeExpand;

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            object[] values = nodeData as object[] ?? new[] { nodeData };
            TreeListNode node = new TreeListNode(this, parentNode, nextId++, (object[])values.Clone());
            nodesById.Add(node.Id, node);
            node.RefreshText();
            (parentNode == null ? Nodes : parentNode.Nodes).Append(node);
            return node;
        }

        /// <summary>
        /// A parentNodeId of -1 (or any id no node has) adds a root node.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, FindNodeByID(parentNodeId));
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode node = AppendNode(nodeData, parentNodeId);
            node.ImageIndex = imageIndex;
            node.SelectImageIndex = selectImageIndex;
            node.StateImageIndex = stateImageIndex;
            return node;
        }

        public TreeListNode FindNodeByID(int nodeID)
        {
            return nodesById.TryGetValue(nodeID, out TreeListNode node) ? node : null;
        }

        public void BeginUpdate()
        {
            View.BeginUpdate();
        }

        public void EndUpdate()
        {
            View.EndUpdate();
        }

        public void BeginUnboundLoad()
        {
            View.BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            View.EndUpdate();
        }

        /// <summary>
        /// What lies under pt, a point in this control's client coordinates.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeViewHitTestInfo hit = View.HitTest(pt);
            TreeListNode node = hit.Node?.Tag as TreeListNode;
            HitInfoType type = HitInfoType.Empty;
            if (node != null)
            {
                switch (hit.Location)
                {
                    case TreeViewHitTestLocations.PlusMinus:
                        type = HitInfoType.Button;
                        break;
                    case TreeViewHitTestLocations.StateImage:
                        type = HitInfoType.StateImage;
                        break;
                    case TreeViewHitTestLocations.Image:
                        type = HitInfoType.SelectImage;
                        break;
                    case TreeViewHitTestLocations.Label:
                    case TreeViewHitTestLocations.RightOfLabel:
                        type = HitInfoType.Cell;
                        break;
                    default:
                        type = HitInfoType.None;
                        break;
                }
            }
            return new TreeListHitInfo(node, type);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal int ColumnIndex(object columnID)
        {
            switch (columnID)
            {
                case TreeListColumn column:
                    return column.AbsoluteIndex;
                case int index:
                    return index;
                case string fieldName:
                    return Columns[fieldName]?.AbsoluteIndex ?? -1;
                default:
                    return -1;
            }
        }

        internal void RefreshTexts()
        {
            foreach (TreeListNode node in nodesById.Values)
            {
                node.RefreshText();
            }
        }

        internal void Forget(TreeListNode node)
        {
            nodesById.Remove(node.Id);
            foreach (TreeListNode child in node.Nodes)
            {
                Forget(child);
            }
            if (focusedNode == node)
            {
                focusedNode = null;
            }
        }

        /// <summary>
        /// Raises BeforeExpand; false when a handler refuses the expansion.
        /// </summary>
        internal bool RaiseBeforeExpand(TreeListNode node)
        {
            BeforeExpandEventArgs e = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, e);
            return e.CanExpand;
        }

        /// <summary>
        /// Opens the node's item once BeforeExpand has been raised, without raising it again.
        /// </summary>
        internal void ExpandView(TreeListNode node)
        {
            expanding = true;
            try
            {
                node.View.Expand();
            }
            finally
            {
                expanding = false;
            }
        }

        private void OnFocusedNodeChanged(TreeListNode node)
        {
            if (node == focusedNode)
            {
                return;
            }
            TreeListNode oldNode = focusedNode;
            focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(oldNode, node));
        }

        /// <summary>
        /// The size of a tree whose form gives it no size or docking.
        /// </summary>
        protected override Size DefaultSize => new Size(250, 200);
    }
}
