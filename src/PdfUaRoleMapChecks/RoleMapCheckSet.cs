namespace PdfUaRoleMapChecks {
    /// <summary>
    /// This set holds the role-map checks, starting with the remap check. It is nested inside
    /// StructureCheckSet after TaggingCheckSet.
    /// </summary>
    internal class RoleMapCheckSet : Checks.Aggregation.AggregateCheckResult {
        public RoleMapCheckSet() {
            AddResult(new khHQIT4qQca7qlRu8E7T.RoleMappingRemapCheck());
            AddResult(new oFLSAr4d358iXOsSvYri.ol5pvc4dtNuvCjgIdnl8());
            AddResult(new H7cAUG4dHKmVeXqddqp0.uyAjQA4dC285TenTX1kj());
        }

        public override string Id {
            get {
                // The key is the XOR of two negative literals. A different value selects a
                // different message.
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
