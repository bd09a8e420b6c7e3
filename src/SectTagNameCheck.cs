using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class SectTagNameCheck : SectionTagNameCheckBase
{
    /// <summary>
    /// The behaviour comes from the section-specific base class, while this class supplies identity
    /// and caption.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219830);

    public override string Caption => Properties.Resources.CheckCaptionSectTag;

    public override uint UAWeight => 2u;
}
