/*
 * Holds the table header-association check and the regular-tables check in one set.
 * StructureElementsCheckSet adds this set as its last child.
 */
namespace PdfUaTableChecks {
    internal class TableCheckSet : Checks.Aggregation.AggregateCheckResult {
        public TableCheckSet() {
            AddResult(new Checks.Tables.HeaderAssociation.TableHeaderAssociationCheck());
            AddResult(new PdfAccessibility.Checks.Tables.RegularTablesCheck());
        }

        public override string Id {
            get {
                // Without unchecked, the two negative constants would overflow int when added and
                // the code would not compile. With it, the sum wraps around and the wrapped value
                // is XORed.
                return ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882748899);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUATable;
            }
        }
    }
}
