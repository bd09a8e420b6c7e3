/*
 * Nests the heading, notes, annotations-profile, figure and table sets as children. Constructing
 * it constructs each of those and their checks in turn, and StructureCheckSet adds it as its first
 * child.
 */
namespace PdfUaStructureElementsChecks {
    internal class StructureElementsCheckSet : Checks.Aggregation.AggregateCheckResult {
        public StructureElementsCheckSet() {
            AddResult(new PdfUaHeadingChecks.HeadingCheckSet());
            AddResult(new PdfUaNotesChecks.NotesCheckSet());
            AddResult(new PdfUaAnnotationsProfiles.PdfUaAnnotationsProfile());
            AddResult(new PdfUaFigureChecks.FigureCheckSet());
            AddResult(new PdfUaTableChecks.TableCheckSet());
        }

        public override string Id {
            get {
                // The key starts from a right shift of a negative constant. In C# that shift is
                // arithmetic and keeps the sign, and the XOR is applied after it.
                return ResourceKeys.StringLookup.GetMessage(-1834216411 >> 4 ^ -114714430);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAStructureElements;
            }
        }
    }
}
