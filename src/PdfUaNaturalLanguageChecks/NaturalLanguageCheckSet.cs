/*
 * Collects the language checks into one set: document language, text, alternate text, actual text,
 * expansions, outline items, annotation entries and field TU entries. Each is a new instance added
 * in the order shown, and Id and Caption come from the shared string lookup and resources.
 */
namespace PdfUaNaturalLanguageChecks {
    internal class NaturalLanguageCheckSet : Checks.Aggregation.AggregateCheckResult {
        public NaturalLanguageCheckSet() {
            // The eight language checks; the name each entry had is matched in the order of
            // LanguageOfPartsCheck, with the document language first, a guess.
            AddResult(new Checks.Document.Language.ValidLanguageCheck());
            AddResult(new Checks.Text.Language.TextLanguageCheck());
            AddResult(new AltTextChecks.AltTextLanguageCheck());
            AddResult(new ActualTextChecks.ActualTextLanguageCheck());
            AddResult(new App.Checks.Expansion.ExpansionTexLanguageCheck());
            AddResult(new OutlineChecks.OutlineItemLanguageCheck());
            AddResult(new App.Checks.Annotations.EntryLanguageCheck());
            AddResult(new Checks.Fields.TUEntry.TUEntryLanguageCheck());
        }

        /// <summary>
        /// A constant XOR of two negative operands forms the lookup key. Altering either one
        /// changes which message becomes the set's Id.
        /// </summary>
        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227260093);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUANaturalLanguageCheckSet;
            }
        }
    }
}
