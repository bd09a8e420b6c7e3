using Checks.Structure.ContainerRoles;

namespace CodeTagChecks
{
    /// <summary>
    /// Declares only identity and weight; all evaluation comes from SimpleCheckBase.
    /// </summary>
    class CodeTagCheck : SimpleCheckBase
    {
        // Role37 is the Code: the roles follow the standard structure types' order (inline Role32-39: Span, Quote, Note, Reference, BibEntry, Code, Link, Annot), as RoleName.TOC (Role08) does.
        public CodeTagCheck() : base(App.Roles.RoleName.Role37, FENREZA.Matterhorn.Properties.Resources.CheckWarnCodeTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailCodeTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnCodeInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnCodeInappropriateUse) { }

        public override string Id
        {
            get
            {
                return nameof(CodeTagCheck);
            }
        }

        public override string Caption
        {
            get
            {
                return FENREZA.Matterhorn.Properties.Resources.CheckCaptionCodeTag;
            }
        }

        public override uint UAWeight
        {
            get
            {
                return 2;
            }
        }
    }
}
