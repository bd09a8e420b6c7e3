using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class RubyParenthesisTagNameCheck : RoleTagNameCheckBase
{
    // Role43 is the RP: the roles follow the standard structure types' order (Role40-46: Ruby, RB, RT, RP, ...; the base's ruby part sits in the ruby (Role40).)
    public RubyParenthesisTagNameCheck() : base(App.Roles.RoleName.Role43, FENREZA.Matterhorn.Properties.Resources.CheckFailRPTagInvalidSyntax, App.Roles.RoleName.Role40) { }

    /// <summary>
    /// The behaviour comes from the role-based base class, while this class supplies identity and
    /// caption.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219784);

    public override string Caption => Properties.Resources.CheckCaptionRPTag;

    public override uint UAWeight => 2u;
}
