using System.Linq;
using ElementTypes;
using ErrorKinds;
using PageElements;
using RoleMapping;
using RoleResolvers;

/// <summary>
/// The tag-tree queries the checks ask: an element's role as the role map resolves it, its
/// structure parent and neighbours, its page and its box.
/// </summary>
internal static partial class TagUtilsWrapper
{
    /// <summary>
    /// The standard type the element stands for: its own type when standard, else where the
    /// role map leads it.
    /// </summary>
    public static string GetStandardType(StructureElement element, RoleEntry roleMap)
    {
        return StandardRoleResolver.GetStandardRole(element, roleMap);
    }

    /// <summary>
    /// The structure element above this one, or null when its parent is the tree root.
    /// </summary>
    public static StructureElement GetParent(StructureElement element, RoleEntry roleMap)
    {
        return element.Parent as StructureElement;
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
    /// The page the element names, or -1.
    /// </summary>
    public static int GetPageIndex(StructureElement element)
    {
        return element.Page?.Index ?? -1;
    }

    /// <summary>
    /// The box the element's layout attributes give, or null.
    /// </summary>
    public static Rectangle2 GetBoundingBox(StructureElement element)
    {
        return element.GetAttributes()?.Layout?.GetBBox();
    }

    // Other spellings the checks use.
    public static string getStandardType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetMappedType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetMappedTagName(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetTagRoleName(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string RoleToStandardTag(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetRole(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static string GetStructureType(StructureElement element, RoleEntry roleMap) => GetStandardType(element, roleMap);
    public static StructureElement GetParentElement(StructureElement element, RoleEntry roleMap) => GetParent(element, roleMap);
    public static StructureElement GetMappedTag(StructureElement element, RoleEntry roleMap) => GetParent(element, roleMap);
    public static int GetFirstPageIndex(StructureElement element) => GetPageIndex(element);
}
