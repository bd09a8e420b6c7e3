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
}
