namespace Views
{
    /// <summary>
    /// A tree node as a view; TreeNode.AsView gives such a node as one.
    /// </summary>
    internal class NodeView : Hierarchy.TreeNode
    {
    }
}
