using System.Linq;
using App.Roles;
using ElementTypes;
using RoleMapping;

internal static partial class TagUtilsWrapper
{
    /// <summary>
    /// The numbered heading the element stands for (a primary role after the generic heading
    /// Role13), or null for any other element.
    /// </summary>
    public static string tM74Bv7LcKG(StructureElement element, RoleEntry roleMap)
    {
        var type = GetStandardType(element, roleMap);
        return RoleName.GetPrimaryRoles().Skip(1).Any(role => role.Matches(type)) ? type : null;
    }
}
