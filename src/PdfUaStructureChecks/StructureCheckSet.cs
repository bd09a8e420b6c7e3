/*
 * Sits at the top of a nested tree of sets. It adds StructureElementsCheckSet, TaggingCheckSet,
 * RoleMapCheckSet and an alt-text profile, each holding further sets or checks, so every
 * construction builds the whole subtree anew.
 */
namespace PdfUaStructureChecks {
    internal class StructureCheckSet : Checks.Aggregation.AggregateCheckResult {
        public StructureCheckSet() {
            AddResult(new PdfUaStructureElementsChecks.StructureElementsCheckSet());
            AddResult(new PdfUaTaggingChecks.TaggingCheckSet());
            AddResult(new PdfUaRoleMapChecks.RoleMapCheckSet());
            AddResult(new PdfUaAltTextProfiles.PdfUaAltTextProfile());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(315346064 ^ 315135472);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAStructure;
            }
        }
    }
}
