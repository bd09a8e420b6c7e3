/*
 * Restricts ExportNode to sources that are page elements, adding no behavior.
 */
using ExportNodes;
using PageElements;

namespace ElementNodes
{
    internal abstract class ElementExportNode<TElement> : ExportNode<TElement> where TElement : IPageElement
    {
        protected ElementExportNode(TElement element) : base(element)
        {
		}
    }
}
