using App.Roles;
using Checks.Tagging;
using ElementTypes;
using FENREZA.Matterhorn.Properties;
using System.Linq;

namespace QualityChecks
{
    /// <summary>
    /// Complete tables: warns for a table (Role25) with no rows, or with a row or row group that
    /// holds no element.
    /// </summary>
    class CompleteTablesCheck : TagRoleVisitor
    {
        public CompleteTablesCheck() : base(RoleName.Role25) { }

        protected override void VisitStructureElement(StructureElement elem)
        {
            // A caption (Role07) is no row and need not hold elements.
            var parts = elem.Kids.OfType<StructureElement>()
                .Where(kid => !RoleName.Role07.Matches(TagUtilsWrapper.GetStandardType(kid, PdfRoleMap))).ToList();

            if (parts.Count > 0 && parts.All(part => part.Kids.OfType<StructureElement>().Any()))
                Pass();
            else
                AddWarning(elem, Resources.CheckWarningCompleteTables);
        }

        public override string Id => "CheckCompleteTables";
        public override string Caption => Resources.CheckCaptionCompleteTables;
    }
}
