namespace AnnotsTagChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    /// <summary>
    /// Checks whether annotations use an "Annot" tag.
    /// </summary>
    internal class AnnotsTagCheck : AnnotationTypeChecks.AnnotationTypeCheckBase
    {
        // Role39 is the Annot tag (AnnotTagCheck). The types left out go elsewhere: a link in a
        // Link tag (LinkAnnotationsCheck), a widget in a Form tag (CheckFailWidgetAnnotationsInFormTag),
        // a printer mark untagged (PrinterMarkAnnotationCheck).
        public AnnotsTagCheck() : base(Resources.CheckFailAnnotationsInAnnotTag, Resources.CheckFailAnnotationsInAnnotTag2, App.Roles.RoleName.Role39, ExcludeAnnotationTypes(AnnotationKinds.AnnotationType.Link, AnnotationKinds.AnnotationType.Widget, AnnotationKinds.AnnotationType.PrinterMark)) { }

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
