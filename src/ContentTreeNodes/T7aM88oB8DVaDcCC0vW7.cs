namespace ContentTreeNodes {
    /// <summary>
    /// Base of the tree nodes that wrap content; a node is no marked content unless its kind says
    /// so.
    /// </summary>
    internal class T7aM88oB8DVaDcCC0vW7
    {
        public virtual bool IsMarkedContent() => false;
    }
}
