/*
 * Chooses an XML writer for a page element by its kind: block elements become PageNode, inline
 * ones DocumentNode, and span ones the structure-tree writer.
 */
using PageElements;
using XmlElementFactories;

namespace NodeFactory
{
    internal static class ExportNodeFactory
    {
        public static IXmlElementFactory Create(IPageElement element)
        {
            // The tests run in this order, so an element reporting several kinds takes the first
            // match; each cast throws if the runtime type differs.
            if (element.IsBlock())
                return new PageNodes.PageNode((RefModels.ContentItemReference) element); //===( Success )===>

            if (element.IsInline())
                return new DocumentNodes.DocumentNode((AnnotationModels.AnnotationHolder) element); //===( Success )===>

            if (element.IsSpan())
                return new App.Tree.Xml.TreeNodeXmlWriter((ElementTypes.StructureElement) element); //===( Success )===>

            // Any other kind of element yields null.
            return null;
        }
    }
}
