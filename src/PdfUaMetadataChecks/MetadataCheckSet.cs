/*
 * Gathers the checks on catalog metadata, PDF/UA identification and document title into one set.
 * SettingsAndMetadataCheckSet nests a new instance of this set ahead of DocumentSettingsCheckSet.
 */
namespace PdfUaMetadataChecks {
    internal class MetadataCheckSet : Checks.Aggregation.AggregateCheckResult {
        public MetadataCheckSet() {
            AddResult(new Checks.CatalogMetadata.MetadataInCatalogCheck());
            AddResult(new App.Checks.Metadata.PdfUaIdentificationCheck());
            AddResult(new App.Checks.Title.DocumentTitleCheck());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1185044278);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAMetadata;
            }
        }
    }
}
