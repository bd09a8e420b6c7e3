namespace ElementChildren
{
    /// <summary>
    /// The names the structure view's page list and preview call these members by.
    /// </summary>
    internal abstract partial class ElementChild
    {
        public PageItems.PageItem GetMarkedContentElement() => AsContainer();

        public ObjectKinds.ElementCollection GetParent() => Parent;
    }
}
