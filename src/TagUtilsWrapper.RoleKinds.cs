using ElementTypes;
using KeyModels;
using RoleMapping;
using TaggedStructure.Analysis;

/// <summary>
/// The role-kind queries the P tag check asks of a parent's standard type.
/// </summary>
internal static partial class TagUtilsWrapper
{
    public static string GetMappedTagType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);

    /// <summary>
    /// Whether the type is that of the structure tree root itself.
    /// </summary>
    public static bool IsStructTreeRoot(string type) => type == CMapOperator.StructTreeRoot.Name;

    public static bool IsStandardBlockTagStructureElement(string type) => StructureTreeHelper.IsBlockRole(type);

    public static bool IsStandardInlineTagStructureElement(string type) => StructureTreeHelper.IsInlineRole(type);

    /// <summary>
    /// Whether the element hangs, through its parents, from the structure tree root.
    /// </summary>
    public static bool IsInStructureTree(StructureElement element)
    {
        PageTreeNodes.IPageNode node = element;
        while (node is StructureElement current)
        {
            node = current.Parent;
        }
        return node is ContentRoots.PageContent;
    }
}
