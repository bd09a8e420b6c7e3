using Checks.Structure.ContainerRoles;
using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class SpanTagNameCheck : SimpleCheckBase
{
    // Role32 is the Span: the roles follow the standard structure types' order (inline Role32-39: Span, Quote, Note, Reference, BibEntry, Code, Link, Annot), as RoleName.TOC (Role08) does.
    public SpanTagNameCheck() : base(App.Roles.RoleName.Role32, FENREZA.Matterhorn.Properties.Resources.CheckWarnSpanTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailSpanTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnSpanInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnSpanInappropriateUse) { }

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219848);

    public override string Caption => Properties.Resources.CheckCaptionSpanTag;

    public override uint UAWeight => 2u;
}
