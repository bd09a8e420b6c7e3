namespace ElementChildren
{
    /// <summary>
    /// The content tree walked as segments: a container is a sub-segment, a drawn element an
    /// operator segment.
    /// </summary>
    internal abstract partial class ElementChild
    {
        public bool IsSubSegment() => this is ObjectKinds.ElementCollection;

        public bool IsOperatorSegment() => IsContentItem();

        public Elements.ElementSource GetOperatorSegment() => AsContentItem();
    }
}
