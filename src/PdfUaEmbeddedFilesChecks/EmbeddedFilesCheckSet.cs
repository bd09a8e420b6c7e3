/*
 * Wraps the file-specification dictionary check in a set of its own, so embedded-file results come
 * under their own Id and Caption.
 */
namespace PdfUaEmbeddedFilesChecks {
    internal class EmbeddedFilesCheckSet : Checks.Aggregation.AggregateCheckResult {
        public EmbeddedFilesCheckSet() {
            AddResult(new FileSpecChecks.FileSpecDictsCheck());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(unchecked(-(1767453179)) ^ -1767533041);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAEmbeddedFiles;
            }
        }
    }
}
