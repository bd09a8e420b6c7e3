namespace BlockQuoteTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks whether an BlockQuote tag is used.
    /// </summary>
    internal class BlockQuoteTagCheck : Checks.Structure.Roles.SectionTagNameCheckBase
    {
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
