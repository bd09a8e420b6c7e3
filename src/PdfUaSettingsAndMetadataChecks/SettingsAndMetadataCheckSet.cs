/*
 * Builds a two-level set by nesting a new MetadataCheckSet and a new DocumentSettingsCheckSet.
 * Their checks come under this set's Id and Caption instead of being added one by one.
 */
namespace PdfUaSettingsAndMetadataChecks {
    internal class SettingsAndMetadataCheckSet : Checks.Aggregation.AggregateCheckResult {
        public SettingsAndMetadataCheckSet() {
            AddResult(new PdfUaMetadataChecks.MetadataCheckSet());
            AddResult(new PdfUaDocumentSettingsChecks.DocumentSettingsCheckSet());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(unchecked(-(-1440148036)) ^ 1440068456);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUASettingsAndMetadata;
            }
        }
    }
}
