/*
 * Groups document-level PDF/UA checks into one set. The constructor adds a new instance of each
 * check in the order shown. Id and Caption identify the set through the shared string lookup and
 * the resources.
 */
namespace PdfUaDocumentSettingsChecks {
    internal class DocumentSettingsCheckSet : Checks.Aggregation.AggregateCheckResult {
        public DocumentSettingsCheckSet() {
            // The five document-level checks that no other set holds; the name each entry had is
            // matched by clause, a guess.
            AddResult(new Checks.MarkedFlag.MarkedIsTrueCheck());
            AddResult(new PdfAccessibility.Checks.Suspects.SuspectsCheck());
            AddResult(new EncryptionChecks.EncryptionSettingsCheck());
            AddResult(new App.Checks.TrapNet.TrapNetAnnotsCheck());
            AddResult(new App.Checks.XObjects.NoReferenceXObjectsCheck());
            AddResult(new AnnotationChecks.PagesWithAnnotsTabOrderCheck());
        }

        /// <summary>
        /// The lookup key is a constant integer expression. Changing either operand selects a
        /// different message, so the set's Id changes with it.
        /// </summary>
        public override string Id {
            get {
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
