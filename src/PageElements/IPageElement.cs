/*
 * Declares a kid of the structure tree, with its document, parent node and attributes.
 */
namespace PageElements
{
    internal interface IPageElement
    {
        PageDocument.IDocument Document { get; set; }
        bool IsSpan();
        bool IsInline();
        bool IsBlock();
        Attributes.IMarkupFlags GetAttributes();
        PageTreeNodes.IPageNode Parent { get; set; }
    }
}
