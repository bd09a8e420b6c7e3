using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
// using StructureChecks;
// using ArtifactTagChecks;
using StructureCheck07 = Checks.RoleMappingCycles.CircularRoleMappingCheck;
using StructureCheck08 = Checks.NonStandardRoleRemapping.NonStandardRoleRemapCheck;
using OCConfigChecks;
using PrinterMarkAnnotationChecks;

namespace Accessibility.Checks.InfoAndRelationships
{
    /// <summary>
    /// Groups the structure, artifact, role-mapping, optional-content-config and printer-mark
    /// checks under info and relationships.
    /// </summary>
    internal class InfoAndRelationshipsCheck : AggregateCheckResult
    {
        /// <summary>
        /// Children are added in the order they are listed, so moving a line changes where that
        /// check appears among its siblings.
        /// </summary>
        public InfoAndRelationshipsCheck()
        {
            // AddResult(new StructureCheck01());
            // AddResult(new StructureCheck02());
            // The artifact, role-mapping, OC config and printer-mark checks sit between numbered
            // structure checks, so the numbering alone does not give their position.
            // AddResult(new ArtifactTaggedContentCheck());
            // AddResult(new StructureCheck03());
            // AddResult(new StructureCheck04());
            // AddResult(new StructureCheck05());
            // AddResult(new StructureCheck06());
            AddResult(new RoleMappingRemapCheck());
            AddResult(new StructureCheck07());
            AddResult(new StructureCheck08());
            // AddResult(new StructureCheck09());
            // AddResult(new StructureCheck10());
            // AddResult(new StructureCheck11());
            AddResult(new OCConfigNameCheck());
            AddResult(new PrinterMarkAnnotationCheck());
            // AddResult(new StructureCheck12());
            // AddResult(new StructureCheck13());
            // AddResult(new StructureCheck14());
            // AddResult(new StructureCheck15());
            // AddResult(new StructureCheck16());
            // AddResult(new StructureCheck17());
            // AddResult(new StructureCheck18());
            // AddResult(new StructureCheck19());
            // AddResult(new StructureCheck20());
            // AddResult(new StructureCheck21());
            // AddResult(new StructureCheck22());
            // AddResult(new StructureCheck23());
        }

        public override string Id => nameof(WCAG2Id.WCAG2InfoAndRelationships);
        public override string Caption => Resources.CheckSetCaptionWCAG2InfoAndRelationships;
    }
}
