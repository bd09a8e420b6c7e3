using ElementTypes;
using LayoutAttributes;
using TaggedStructure.Analysis;

internal static partial class UtilFunctions
{
    /// <summary>
    /// The element's Layout Placement attribute, or null when it has none.
    /// </summary>
    public static PlacementMode? GetPlacement(StructureElement element) => StructureTreeHelper.GetPlacement(element);
}
