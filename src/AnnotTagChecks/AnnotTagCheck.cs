namespace AnnotTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class AnnotTagCheck : Checks.Structure.ContainerRoles.SimpleCheckBase
    {
        // Role39 is the Annot: the roles follow the standard structure types' order (inline Role32-39: Span, Quote, Note, Reference, BibEntry, Code, Link, Annot), as RoleName.TOC (Role08) does.
        public AnnotTagCheck() : base(App.Roles.RoleName.Role39, FENREZA.Matterhorn.Properties.Resources.CheckWarnAnnotTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailAnnotTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnAnnotInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnAnnotInappropriateUse) { }

        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567644298); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAnnotTag; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion
    }
}
