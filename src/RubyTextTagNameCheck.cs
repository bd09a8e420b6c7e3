using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class RubyTextTagNameCheck : RoleTagNameCheckBase
{

    /// <summary>
    /// The behaviour comes from the role-based base class, while this class supplies identity and
    /// caption.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219798);

    public override string Caption => Properties.Resources.CheckCaptionRTTag;

    public override uint UAWeight => 2u;
}
