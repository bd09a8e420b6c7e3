/*
 * Holds the two optional-content configuration checks, one on configuration names and one on
 * AutoState. PdfUaContentCheckSet adds a new instance of this set as its last active entry.
 */
namespace PdfUaOptionalContentChecks {
    internal class OptionalContentCheckSet : Checks.Aggregation.AggregateCheckResult {
        public OptionalContentCheckSet() {
            AddResult(new OCConfigChecks.OCConfigNameCheck());
            AddResult(new OCConfigAutoStateChecks.OCConfigNoAutoStateCheck());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(unchecked(-(-69877234)) ^ 69821718);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAOptionalContent;
            }
        }
    }
}
