/*
 * Compares the role-mapped tag name of each structure element, as it starts, against the roles
 * from RoleName.GetPrimaryRoles. At document end it gives one result for the whole document: a
 * pass if any element matched, else a warning.
 */
using Checks;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using ElementTypes;

namespace QualityChecks
{
    /// <summary>
    /// Document has headings: warns when no heading element is in the tag tree.
    /// </summary>
    class DocumentHasHeadingsCheck : PdfCheckBase
    {
        private bool _headingFound;

        public override void OnStructureElementStart(StructureElement elem)
        {
            base.OnStructureElementStart(elem);

            // Once set, the flag stays true, so later elements skip the role lookup.
            if (_headingFound) return;

            var elemTagName = TagUtilsWrapper.GetMappedTagName(elem, PdfRoleMap);
            _headingFound = RoleName.GetPrimaryRoles().Any(heading => heading.Matches(elemTagName));
        }

        public override void OnDocumentEnd()
        {
            if (_headingFound)
                Pass();
            else
                AddWarning(Resources.CheckWarnDocumentHasHeadings, -1, null, null);
        }

        public override string Id => "CheckDocumentHasHeadings";
        public override string Caption => Resources.CheckCaptionDocumentHasHeadings;
    }
}
