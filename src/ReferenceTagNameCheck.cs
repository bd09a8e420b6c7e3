using Checks.Structure.ContainerRoles;
using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class ReferenceTagNameCheck : SimpleCheckBase
{
    // Role35 is the Reference: the roles follow the standard structure types' order (inline Role32-39: Span, Quote, Note, Reference, BibEntry, Code, Link, Annot), as RoleName.TOC (Role08) does.
    public ReferenceTagNameCheck() : base(App.Roles.RoleName.Role35, FENREZA.Matterhorn.Properties.Resources.CheckWarnReferenceTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailReferenceTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnReferenceInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnReferenceInappropriateUse) { }

    /// <summary>
    /// Only identity, caption and weight are set here; all checking comes from the base class.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219756);

    public override string Caption => Properties.Resources.CheckCaptionReferenceTag;

    public override uint UAWeight => 2u;
}
