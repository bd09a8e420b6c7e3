using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class RubyTagNameCheck : SimpleCheckBase
{

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219812);

    public override string Caption => Properties.Resources.CheckCaptionRubyTag;

    public override uint UAWeight => 2u;
}
