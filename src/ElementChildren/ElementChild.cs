using ErrorKinds;
using RenderContexts;

namespace ElementChildren
{
    /// <summary>
    /// One node of a content stream's element tree: a drawn element, or a container of them
    /// (marked content, a form XObject).
    /// </summary>
    internal abstract class ElementChild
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
        public virtual bool IsMarkedContent() => false;
    }
}
