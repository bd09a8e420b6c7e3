using Checks.Structure.Roles;

namespace App.Checks.Structure
{
    /// <summary>
    /// All checking logic comes from the section tag base; this class only supplies identity and
    /// weight.
    /// </summary>
    class DivTagCheck : SectionTagNameCheckBase
    {
        // Role05 is the Div: the roles follow the standard structure types' order (grouping Role01-12: Document, Part, Art, Sect, Div, BlockQuote, ...), as RoleName.TOC (Role08) does.
        public DivTagCheck() : base(App.Roles.RoleName.Role05, FENREZA.Matterhorn.Properties.Resources.CheckWarnDivTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailDivTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnDivInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnDivInappropriateUse) { }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834586120);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDivTag;

        public override uint UAWeight => 2;
    }
}
