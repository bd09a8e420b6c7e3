using Checks.Structure.ContainerRoles;
using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class QuoteTagNameCheck : SimpleCheckBase
{
    // Role33 is the Quote: the roles follow the standard structure types' order (inline Role32-39: Span, Quote, Note, Reference, BibEntry, Code, Link, Annot), as RoleName.TOC (Role08) does.
    public QuoteTagNameCheck() : base(App.Roles.RoleName.Role33, FENREZA.Matterhorn.Properties.Resources.CheckWarnQuoteTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailQuoteTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnQuoteInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnQuoteInappropriateUse) { }

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219722);

    public override string Caption => Properties.Resources.CheckCaptionQuoteTag;

    public override uint UAWeight => 2u;
}
