using ErrorKinds;
using RenderContexts;

namespace ElementChildren
{
    /// <summary>
    /// One node of a content stream's element tree: a drawn element (a content item), or a
    /// container of them (marked content).
    /// </summary>
    internal abstract partial class ElementChild
    {
        protected ElementChild(RenderContext context)
        {
            Context = context;
        }

        public RenderContext Context { get; }

        public ObjectKinds.ElementCollection Parent { get; set; }

        /// <summary>
        /// The area the node covers in the content stream's user space, before clipping; null
        /// when it draws nothing.
        /// </summary>
        public abstract Rectangle2 GetBounds();

        public virtual bool IsText() => false;
        public virtual bool IsPath() => false;
        public virtual bool IsImage() => false;
        public virtual bool IsShading() => false;
        public virtual bool IsPostScript() => false;
        public virtual bool IsForm() => false;
        public bool IsFormXObject() => IsForm();
        public virtual bool IsMarkedContent() => false;
        public virtual bool IsArtifact() => false;

        public bool IsContainer() => this is ObjectKinds.ElementCollection;

        public ContainerInfo GetContainerInfo() => new ContainerInfo(IsMarkedContent());

        public PageItems.PageItem AsContainer() => (PageItems.PageItem)this;

        /// <summary>
        /// The children of a container; null for a content item.
        /// </summary>
        public ObjectKinds.ElementCollection GetResources() => this as ObjectKinds.ElementCollection;

        public bool IsContentItem() => this is Elements.ElementSource;

        public Elements.ElementSource AsContentItem() => (Elements.ElementSource)this;
    }

    internal class ContainerInfo
    {
        public ContainerInfo(bool isMarkedContent)
        {
            IsMarkedContent = isMarkedContent;
        }

        public bool IsMarkedContent { get; }
    }
}
