namespace AnnotsTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks whether annotations use an "Annot" tag.
    /// </summary>
    internal class AnnotsTagCheck : AnnotationTypeChecks.AnnotationTypeCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(~-1389922345 ^ 1390134038); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAnnotationsInAnnotTag; }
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
