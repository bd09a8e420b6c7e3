using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class RubyTextTagNameCheck : RoleTagNameCheckBase
{
    // Role42 is the RT: the roles follow the standard structure types' order (Role40-46: Ruby, RB, RT, RP, ...; the base's ruby part sits in the ruby (Role40).)
    public RubyTextTagNameCheck() : base(App.Roles.RoleName.Role42, FENREZA.Matterhorn.Properties.Resources.CheckFailRTTagInvalidSyntax, App.Roles.RoleName.Role40) { }

    /// <summary>
    /// The behaviour comes from the role-based base class, while this class supplies identity and
    /// caption.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219798);

    public override string Caption => Properties.Resources.CheckCaptionRTTag;

    public override uint UAWeight => 2u;
}
