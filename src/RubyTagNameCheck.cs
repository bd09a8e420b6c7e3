using Checks.Structure.ContainerRoles;
using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class RubyTagNameCheck : SimpleCheckBase
{
    // Role40 is the Ruby: the roles follow the standard structure types' order (Role40-46: Ruby, RB, RT, RP, Warichu, WT, WP), as RoleName.TOC (Role08) does.
    public RubyTagNameCheck() : base(App.Roles.RoleName.Role40, FENREZA.Matterhorn.Properties.Resources.CheckWarnRubyTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailRubyTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnRubyInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnRubyInappropriateUse) { }

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219812);

    public override string Caption => Properties.Resources.CheckCaptionRubyTag;

    public override uint UAWeight => 2u;
}
