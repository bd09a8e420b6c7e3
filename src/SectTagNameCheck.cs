using Checks.Structure.Roles;
using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace

/// <summary>
/// Check standard structure type 
/// </summary>
class SectTagNameCheck : SectionTagNameCheckBase
{
    // Role04 is the Sect: the roles follow the standard structure types' order (grouping Role01-12: Document, Part, Art, Sect, Div, BlockQuote, ...), as RoleName.TOC (Role08) does.
    public SectTagNameCheck() : base(App.Roles.RoleName.Role04, FENREZA.Matterhorn.Properties.Resources.CheckWarnSectTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailSectTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnSectInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnSectInappropriateUse) { }

    /// <summary>
    /// The behaviour comes from the section-specific base class, while this class supplies identity
    /// and caption.
    /// </summary>
    public override string Id => StringLookup.GetMessage(219830);

    public override string Caption => Properties.Resources.CheckCaptionSectTag;

    public override uint UAWeight => 2u;
}
