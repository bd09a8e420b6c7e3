namespace AnnotTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class AnnotTagCheck : Checks.Structure.ContainerRoles.SimpleCheckBase
    {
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
