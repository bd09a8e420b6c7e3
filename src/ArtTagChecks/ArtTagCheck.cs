namespace ArtTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class ArtTagCheck : Checks.Structure.Roles.SectionTagNameCheckBase
    {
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
