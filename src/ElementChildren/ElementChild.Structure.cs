namespace ElementChildren
{
    /// <summary>
    /// The names the structure view's page list and preview call these members by.
    /// </summary>
    internal abstract partial class ElementChild
    {
        public bool pLn4bhHnLK0() => IsContainer();

        public ObjectKinds.ElementCollection A8R4bkuoVk4() => GetResources();

        public PageItems.PageItem C7O4bqe3RPJ() => AsContainer();

        public PageItems.PageItem GetMarkedContentElement() => AsContainer();

        public bool GFv4brerlNp() => IsContentItem();

        public Elements.ElementSource zts4bdQSZ0N() => AsContentItem();

        public ObjectKinds.ElementCollection GetParent() => Parent;

        public bool yxx4ilwKrwJ() => IsText();

        public bool WJi4ivmDqGd() => IsPath();

        public bool LLe4cgNa2xu() => IsImage();

        public bool DV54it8HZpX() => IsShading();

        public bool gch4c7Jrd8W() => IsPostScript();

        public bool AfY4i39IlE1() => IsForm();
    }
}
