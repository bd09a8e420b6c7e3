/*
 * The outline state is read once at document start, and the structure elements are scanned for any
 * tag matching one of RoleName.GetPrimaryRoles(). At document end the check fails when such a
 * match exists but the document has no first outline item; in every other case it passes.
 * OnDocumentStart has to run before OnDocumentEnd, because the latter reads the outline flag.
 */
using Checks;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using ElementTypes;

namespace OutlineChecks
{
    class OutlinePresentCheck : PdfCheckBase
    {
        private bool _outlineExists;
        private bool _headingFound; 

        public override void OnDocumentStart()
        {
            // A null Outlines and an outline without a First item both count as no outline.
            var firstOutlineItem = CurrentDocument.GetNativeHandle().Outlines?.First;
            _outlineExists = firstOutlineItem != null;
        }

        public override void OnStructureElementStart(StructureElement elem)
        {
            base.OnStructureElementStart(elem);

            // After the first match, the remaining elements skip role mapping. The flag is never
            // reset within an instance.
            if (_headingFound) return;

            var elemTagName = TagUtilsWrapper.GetMappedTagName(elem, PdfRoleMap);
            if (RoleName.GetPrimaryRoles().Any(heading => heading.Matches(elemTagName)))
            {
                _headingFound = true;
            }
        }

        public override void OnDocumentEnd()
        {
            if (_headingFound && !_outlineExists)
            {
                // document has headings but no outlines
                Failed(Resources.CheckFailOutlineIsNotPresentDespiteHeadings, -1, null, null);
            }
            else
            {
                Pass();
            }
        }

        public override string Id => "CheckOutlineIsPresent";
        public override string Caption => Resources.CheckCaptionOutlineIsPresent;

        public override uint UAWeight => 1;
    }
}
