namespace BibEntryTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class BibEntryTagCheck : Checks.Structure.ContainerRoles.SimpleCheckBase
    {
        // Role36 is the BibEntry: the roles follow the standard structure types' order (inline Role32-39: Span, Quote, Note, Reference, BibEntry, Code, Link, Annot), as RoleName.TOC (Role08) does.
        public BibEntryTagCheck() : base(App.Roles.RoleName.Role36, FENREZA.Matterhorn.Properties.Resources.CheckWarnBibEntryTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailBibEntryTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnBibEntryInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnBibEntryInappropriateUse) { }

        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410301899); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionBibEntryTag; }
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
