using ElementTypes;
using LayoutAttributes;
using TaggedStructure.Analysis;

internal static partial class UtilFunctions
{
    /// <summary>
    /// The element's Layout Placement attribute, or null when it has none.
    /// </summary>
    public static PlacementMode? GetPlacement(StructureElement element) => StructureTreeHelper.GetPlacement(element);

    /// <summary>
    /// The structure element that owns the annotation (through its StructParent), or null.
    /// </summary>
    public static StructureElement GetStructureElement(AnnotationDictionaries.AnnotationDictionary annotation, Documents.IDocument document)
    {
        var root = document.GetNativeHandle().GetStructTreeRoot() as ContentRoots.PageContent;
        return root?.GetAnnotationElement(annotation.StructParent);
    }
}
