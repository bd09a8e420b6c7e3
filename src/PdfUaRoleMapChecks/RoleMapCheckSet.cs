/*
 * Groups the role-map checks on remapping, circular mappings and remapping of non-standard roles.
 * StructureCheckSet nests a new instance of this set after StructureElementsCheckSet and
 * TaggingCheckSet.
 */
namespace PdfUaRoleMapChecks {
    internal class RoleMapCheckSet : Checks.Aggregation.AggregateCheckResult {
        public RoleMapCheckSet() {
            AddResult(new RoleMappingRemapCheck());
            AddResult(new Checks.RoleMappingCycles.CircularRoleMappingCheck());
            AddResult(new Checks.NonStandardRoleRemapping.NonStandardRoleRemapCheck());
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(-476812326 ^ -476630326);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUARoleMap;
            }
        }
    }
}
