namespace ValueNodes
{
    /// <summary>
    /// A node of a tree of values: its value, its first child and its next sibling.
    /// </summary>
    internal class ValueNode<T>
    {
        private readonly ValueNode<T> firstChild;
        private readonly ValueNode<T> nextSibling;

        public ValueNode(T value, ValueNode<T> firstChild = null, ValueNode<T> nextSibling = null)
        {
            Value = value;
            this.firstChild = firstChild;
            this.nextSibling = nextSibling;
        }

        public T Value { get; }

        public ValueNode<T> GetFirstChild() => firstChild;

        public ValueNode<T> GetNextSibling() => nextSibling;
    }
}
