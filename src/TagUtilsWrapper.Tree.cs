using ElementTypes;
using ErrorKinds;
using RoleMapping;
using TaggedStructure.Analysis;

/// <summary>
/// The queries that rest on StructureTreeHelper's role sets and tree walks.
/// </summary>
internal static partial class TagUtilsWrapper
{
    /// <summary>
    /// A heading's role, or null when the element resolves to no heading.
    /// </summary>
    public static string GetHeadingType(StructureElement element, RoleEntry roleMap)
    {
        string role = GetStandardType(element, roleMap);
        return StructureTreeHelper.IsHeadingRole(role) ? role : null;
    }

    public static StructureElement GetPreviousSibling(StructureElement element, RoleEntry roleMap)
    {
        return StructureTreeHelper.FindPreviousSiblingElement(element, roleMap);
    }

    /// <summary>
    /// The box of the element's content on the given page.
    /// </summary>
    public static Rectangle2 GetBoundingBox(StructureElement element, int pageIndex, Documents.IDocument document)
    {
        return StructureTreeHelper.GetElementBounds(element, pageIndex, document);
    }

    public static bool IsStandardRoleType(string role)
    {
        return StructureTreeHelper.IsStandardRole(role);
    }

    // Other spellings the checks use.
    public static Rectangle2 GetFirstBBoxBeforeThresholdElement(StructureElement element, int pageIndex, Documents.IDocument document) => GetBoundingBox(element, pageIndex, document);
}
