/*
 * For each structure element whose role-mapped tag matches Role34, this passes when any child,
 * enumerated through the role map, matches Role23; otherwise it adds a warning node on that
 * element, and elements of other roles are ignored.
 */
using Checks;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using ElementTypes;

namespace NoteLabelChecks
{
    class NoteContainsLabelCheck : PdfCheckBase
    {
        public override void OnStructureElementStart(StructureElement elem)
        {
            base.OnStructureElementStart(elem);

            var elemTagName = TagUtilsWrapper.GetMappedTagName(elem, PdfRoleMap);
            // The tag is mapped through PdfRoleMap first, so custom tags mapped onto Role34 are
            // checked too.
            if (!RoleName.Role34.Matches(elemTagName)) return;

            if (UtilFunctions.EnumerateChildren(elem, PdfRoleMap, null).Any(x => RoleName.Role23.Matches(x)))
            {
                Pass();
            }
            else
            {
                AddWarningNode(elem, Resources.CheckWarnNoteContainsLbl);
            }
        }

        public override string Id => "CheckNoteContainsLbl";
        public override string Caption => Resources.CheckCaptionNoteContainsLbl;

        public override uint UAWeight => 1;
    }
}
