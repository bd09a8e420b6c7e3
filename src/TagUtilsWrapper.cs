using System.Linq;
using ElementTypes;
using ErrorKinds;
using PageElements;
using RoleMapping;
using TaggedStructure.Analysis;

/// <summary>
/// The tag-tree queries the checks ask: an element's role as the role map resolves it, its
/// structure parent and neighbours, its page and its box. The work is StructureTreeHelper's.
/// </summary>
internal static class TagUtilsWrapper
{
    /// <summary>
    /// The standard type the element stands for: its own type when standard, else where the
    /// role map leads it.
    /// </summary>
    public static string GetStandardType(StructureElement element, RoleEntry roleMap)
    {
        return StructureTreeHelper.ResolveRoleMapping(element, roleMap);
    }

    /// <summary>
    /// A heading's role, or null when the element resolves to no heading.
    /// </summary>
    public static string GetHeadingType(StructureElement element, RoleEntry roleMap)
    {
        string role = GetStandardType(element, roleMap);
        return StructureTreeHelper.IsHeadingRole(role) ? role : null;
    }

    /// <summary>
    /// The structure element above this one, or null when its parent is the tree root.
    /// </summary>
    public static StructureElement GetParent(StructureElement element, RoleEntry roleMap)
    {
        return element.Parent as StructureElement;
    }

    public static StructureElement GetPreviousSibling(StructureElement element, RoleEntry roleMap)
    {
        return StructureTreeHelper.FindPreviousSiblingElement(element, roleMap);
    }

    public static StructureElement GetFirstChild(StructureElement element, RoleEntry roleMap)
    {
        return element.Kids.OfType<StructureElement>().FirstOrDefault();
    }

    public static StructureElement GetLastChild(StructureElement element, RoleEntry roleMap)
    {
        return element.Kids.OfType<StructureElement>().LastOrDefault();
    }

    /// <summary>
    /// The first page the element's content lies on, or -1.
    /// </summary>
    public static int GetPageIndex(StructureElement element)
    {
        return StructureTreeHelper.FindFirstPageIndex(element);
    }

    /// <summary>
    /// The box the element's layout attributes give, or null.
    /// </summary>
    public static Rectangle2 GetBoundingBox(StructureElement element)
    {
        return element.GetAttributes()?.Layout?.GetBoundingBox();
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
    public static string getStandardType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetMappedType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetMappedTagName(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetMappedTag(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetTagRoleName(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string RoleToStandardTag(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetRole(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetStructureType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string dcn4EZgSyXR(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string tM74Bv7LcKG(StructureElement element, RoleEntry roleMap) => GetHeadingType(element, roleMap);
    public static StructureElement GetParentElement(StructureElement element, RoleEntry roleMap) => GetParent(element, roleMap);
    public static StructureElement mFE4WG5Frp9(StructureElement element, RoleEntry roleMap) => GetParent(element, roleMap);
    public static int GetFirstPageIndex(StructureElement element) => GetPageIndex(element);
    public static Rectangle2 GetFirstBBoxBeforeThresholdElement(StructureElement element, int pageIndex, Documents.IDocument document) => GetBoundingBox(element, pageIndex, document);
}
