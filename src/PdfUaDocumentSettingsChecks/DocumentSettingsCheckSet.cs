namespace PdfUaDocumentSettingsChecks {
    /// <summary>
    /// This set holds document-level setting checks, including the tab-order check for pages with
    /// annotations. It is nested inside SettingsAndMetadataCheckSet.
    /// </summary>
    internal class DocumentSettingsCheckSet : Checks.Aggregation.AggregateCheckResult {
        /// <summary>
        /// The order of AddResult calls sets the order of the child results. That is the only order
        /// this class defines.
        /// </summary>
        public DocumentSettingsCheckSet() {
            // AddResult(new qfCjva4X12lKCb7vwVT0.Q617Mw4XsvhaCdumCEfq());
            // AddResult(new MFLnan48tKlskouBG2fh.zQSXQn48vF48EWZUWS05());
            // AddResult(new ct68K74kY6ZBMXdMRLuS.MmKXoD4kaxdquiPCFrlF());
            // AddResult(new xAbpIf47doufeeuByVWe.S518Dc47kCmF8MEdloUN());
            // AddResult(new k59lLV40hSTJ3rGXre7W.EY2ONt40F9yOGGeAqkst());
            AddResult(new AnnotationChecks.PagesWithAnnotsTabOrderCheck());
        }

        public override string Id {
            get {
                // unchecked keeps the negation from raising an overflow check. The result is
                // combined by XOR with the second operand to form the lookup key.
                return ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641621554);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUADocumentSettings;
            }
        }
    }
}
