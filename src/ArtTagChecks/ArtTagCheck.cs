namespace ArtTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class ArtTagCheck : Checks.Structure.Roles.SectionTagNameCheckBase
    {
        // Role03 is the Art: the roles follow the standard structure types' order (grouping Role01-12: Document, Part, Art, Sect, Div, BlockQuote, ...), as RoleName.TOC (Role08) does.
        public ArtTagCheck() : base(App.Roles.RoleName.Role03, FENREZA.Matterhorn.Properties.Resources.CheckWarnArtTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailArtTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnArtInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnArtInappropriateUse) { }

        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(1107297372 ^ 1107513308); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionArtTag; }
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
