namespace ContentTreeNodes {
    /// <summary>
    /// Base of the tree nodes that wrap content; a node is no marked content unless its kind says
    /// so.
    /// </summary>
    internal class ContentTreeNode
    {
        public virtual bool IsMarkedContent() => false;
    }
}
