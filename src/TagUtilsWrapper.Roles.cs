using System.Linq;
using App.Roles;
using TaggedStructure.Analysis;

/// <summary>
/// The kinds of role the tag checks tell apart in a parent's type, as the role map has resolved
/// it: a standard type, a type in the form of a standard one that the standard set lacks (a
/// numbered heading beyond it, which stands for a standard type only through a mapping), or a
/// custom type.
/// </summary>
internal static partial class TagUtilsWrapper
{
    public static bool IsCustomRoleType(string role)
    {
        return role != null && !StructureTreeHelper.IsStandardRole(role) && !StructureTreeHelper.IsValidRoleName(role);
    }

    public static bool IsMappedStandardRoleType(string role)
    {
        return role != null && !StructureTreeHelper.IsStandardRole(role) && StructureTreeHelper.IsValidRoleName(role);
    }

    public static bool IsCustomToStandardRoleMapping(string role) => IsMappedStandardRoleType(role);

    // PartTagCheck: a parent type whose name has a structure type's syntax.
    public static bool IsStructureElemNameSyntaxCorrect(string role) => StructureTreeHelper.IsValidRoleName(role);

    // CaptionTagCheck: the parents whose caption must stand at an end (first or last in a table,
    // first in a list), as its CheckCaptionPosition tells them apart.
    public static bool IsCaptionContainer(string role) => RoleName.Role25.Matches(role) || RoleName.Role21.Matches(role);

    public static bool IsInlineType(string role) => StructureTreeHelper.IsInlineRole(role);

    // FigureBBoxCheck: the element's own type is the Figure (Role47), as FigureAltTextCheck names it.
    public static bool IsFigureTag(ElementTypes.StructureElement element) => RoleName.Role47.Matches(element.GetStructureType());

    // The grouping types: Role01-12 in the standard structure types' order.
    public static bool IsGroupingType(string role) => new[] { RoleName.Role01, RoleName.Role02, RoleName.Role03, RoleName.Role04, RoleName.Role05, RoleName.Role06, RoleName.Role07, RoleName.Role08, RoleName.Role09, RoleName.Role10, RoleName.Role11, RoleName.Role12 }.Any(r => r.Matches(role));
}
