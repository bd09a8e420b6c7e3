using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class ReferenceTagNameCheck : SimpleCheckBase
{

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219756);

    public override string Caption => Properties.Resources.CheckCaptionReferenceTag;

    public override uint UAWeight => 2u;
}
