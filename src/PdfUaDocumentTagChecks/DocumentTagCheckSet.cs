namespace PdfUaDocumentTagChecks {
    /// <summary>
    /// This set holds a single check. The same check type is also added to TaggingCheckSet, so each
    /// set owns its own instance.
    /// </summary>
    internal class DocumentTagCheckSet : Checks.Aggregation.AggregateCheckResult {
        public DocumentTagCheckSet() {
            // This is a new instance, not the one created by TaggingCheckSet. The two results are
            // built separately.
            AddResult(new App.Checks.Tags.DocumentTagRootCheck()); // MBifQd4rxgvWKjocyQof.Q27oNg4rfN6oZDXZybIV in the first commit: the one check captioned CheckCaptionDocumentTag, as this set's caption says
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(1583053887 >> 2 ^ 395675881);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUADocumentTag;
            }
        }
    }
}
