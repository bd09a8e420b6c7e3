using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class QuoteTagNameCheck : SimpleCheckBase
{

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219722);

    public override string Caption => Properties.Resources.CheckCaptionQuoteTag;

    public override uint UAWeight => 2u;
}
