/*
 * Collects the heading checks into one set, each added as a new instance in the order shown: mixed
 * heading structure, first heading being H1, skipped levels, and one heading per node.
 */
namespace PdfUaHeadingChecks {
    internal class HeadingCheckSet : Checks.Aggregation.AggregateCheckResult {
        public HeadingCheckSet() {
            AddResult(new HeadingStructureMixChecks.HeadingStructureMixCheck());
            AddResult(new FirstHeadingIsH1Check());
            AddResult(new Checks.HeadingLevelSequence.HeadingsSkippedCheck());
            AddResult(new HeadingChecks.OnlyOneHeadingPerNodeCheck());
        }

        public override string Id {
            get {
                // The key is folded from three XOR operands, and all three together give the
                // message key.
                return ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580338485);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAHeading;
            }
        }
    }
}
