using System.Collections.Generic;
using ElementTypes;
using Layout;
using TaggedStructure.Analysis;

internal static partial class UtilFunctions
{
    /// <summary>
    /// STANDARD when the element's own type, or a type the role map of its tree leads it to, is a
    /// standard type; null when the chain ends, or closes on itself, short of one.
    /// </summary>
    public static PlacementMode? GetRoleMapRecursivelyAsStandType(StructureElement element)
    {
        PageTreeNodes.IPageNode node = element;
        while (node is StructureElement current)
        {
            node = current.Parent;
        }
        Dictionary<string, string> map = (node as ContentRoots.PageContent)?.RoleMap?.GetRoleMap() ?? new Dictionary<string, string>();
        string role = element.GetStructureType();
        HashSet<string> seen = new HashSet<string>();
        while (role != null && seen.Add(role))
        {
            if (StructureTreeHelper.IsStandardRole(role))
            {
                return PlacementMode.STANDARD;
            }
            map.TryGetValue(role, out role);
        }
        return null;
    }

    /// <summary>
    /// The entry of the tag tree the element hangs from: a structure element, the tree root, or
    /// null for an element outside the tree.
    /// </summary>
    public static PageTreeNodes.IPageNode FindStructTreeElement(Checks.PdfCheckBase check, StructureElement element)
    {
        return element.Parent;
    }
}
