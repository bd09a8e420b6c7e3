using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class RubyBaseTagNameCheck : RoleTagNameCheckBase
{
    // Role41 is the RB: the roles follow the standard structure types' order (Role40-46: Ruby, RB, RT, RP, ...; the base's ruby part sits in the ruby (Role40).)
    public RubyBaseTagNameCheck() : base(App.Roles.RoleName.Role41, FENREZA.Matterhorn.Properties.Resources.CheckFailRBTagInvalidSyntax, App.Roles.RoleName.Role40) { }

    /// <summary>
    /// The behaviour comes from the role-based base class, while this class supplies identity and
    /// caption.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219742);

    public override string Caption => Properties.Resources.CheckCaptionRBTag;

    public override uint UAWeight => 2u;
}
