namespace BlockQuoteTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks whether an BlockQuote tag is used.
    /// </summary>
    internal class BlockQuoteTagCheck : Checks.Structure.Roles.SectionTagNameCheckBase
    {
        // Role06 is the BlockQuote: the roles follow the standard structure types' order (grouping Role01-12: Document, Part, Art, Sect, Div, BlockQuote, ...), as RoleName.TOC (Role08) does.
        public BlockQuoteTagCheck() : base(App.Roles.RoleName.Role06, FENREZA.Matterhorn.Properties.Resources.CheckWarnBlockQuoteTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailBlockQuoteTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnBlockQuoteInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnBlockQuoteInappropriateUse) { }

        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(unchecked(-1781942620 + -2092978412) ^ 420097554); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionBlockQuoteTag; }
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
