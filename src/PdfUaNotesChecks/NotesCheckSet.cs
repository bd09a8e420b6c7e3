/*
 * Pairs the two note-tag checks, one for a note tag having an ID and one for IDs being unique.
 * StructureElementsCheckSet nests a new instance of this set.
 */
namespace PdfUaNotesChecks {
    internal class NotesCheckSet : Checks.Aggregation.AggregateCheckResult {
        public NotesCheckSet() {
            AddResult(new NoteTagIdChecks.NoteTagHasIdCheck());
            AddResult(new NoteTagUniqueIdChecks.NoteTagUniqueIdCheck());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(-1589474483 ^ -1589521535);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUANotes;
            }
        }
    }
}
