/*
 * This visitor, whose constructor hands Role34 to its TagRoleVisitor base, maps each visited
 * element through PdfRoleMap with GetMappedTag. It warns when the returned tag's role-mapped name
 * matches Role20.
 */
using FENREZA.Matterhorn.Properties;
using App.Roles;
using Checks.Tagging;
using ElementTypes;

namespace NoteTagInsidePTagChecks
{
    class NoteTagInsidePTagCheck : TagRoleVisitor
    {
        // Role34 is the note tag (NoteContainsLabelCheck, NoteTagHasIdCheck); Role20, the P of this check's name, is its parent.
        public NoteTagInsidePTagCheck() : base(RoleName.Role34) { }

        protected override void VisitStructureElement(StructureElement elem)
        {
            var convertedElem = TagUtilsWrapper.GetMappedTag(elem, PdfRoleMap);

            // A null result from GetMappedTag ends the visit without a warning.
            if (convertedElem == null) return;
            var convertedElemTagName = TagUtilsWrapper.GetMappedTagName(convertedElem, PdfRoleMap);
            if (!RoleName.Role20.Matches(convertedElemTagName)) return;

            // The warning is attached to the visited element, not to the mapped tag.
            AddWarningNode(elem, Resources.CheckWarnNoteTagInsidePTag);
        }

        public override string Id => "CheckNoteTagInsidePTagCheck";
        public override string Caption => Resources.CheckCaptionNoteTagInsidePTagCheck;

        public override uint UAWeight => 1;
    }
}
