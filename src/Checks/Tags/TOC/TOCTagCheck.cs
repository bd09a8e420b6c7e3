/*
 * Checks the parent of each TOC element. With no parent, the element gets a warning. A parent
 * without a standard type gives no result. A standard parent passes only if it is itself a TOC, so
 * nested TOCs are accepted, and any other standard parent fails. A custom parent warns, and a
 * custom-to-standard parent warns unless the parent's chain resolves to STANDARD. Any other parent
 * type passes.
 */
using App.Roles;
using Checks.Tagging;
using ElementTypes;
using Layout;

namespace Checks.Tags.TOC
{
    internal class TOCTagCheck : TagRoleVisitor
    {
        // RoleName.TOC (Role08) is the TOC, as the parent test below and TocLinkCheck use it.
        public TOCTagCheck() : base(RoleName.TOC) { }

        protected override void VisitStructureElement(StructureElement element)
        {
            var document = TagUtilsWrapper.GetParentElement(element, PdfRoleMap);
            if (document == null)
            {
                OnWarning(element, FENREZA.Matterhorn.Properties.Resources.CheckWarnTOCTagAsRoot);
                return;
            }

            var pdfName = TagUtilsWrapper.getStandardType(document, PdfRoleMap);
            if (pdfName == null)
            {
                // No result is recorded when the parent's type cannot be resolved.
                return;
            }

            if (TagUtilsWrapper.IsStandardRoleType(pdfName))
            {
                if (RoleName.TOC.Matches(pdfName))
                {
                    OnPass();
                    return;
                }

                OnFail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailTOCTagInvalidSyntax);
                return;
            }
            if (TagUtilsWrapper.IsCustomRoleType(pdfName))
            {
                OnWarning(element, FENREZA.Matterhorn.Properties.Resources.CheckWarnTOCInappropriateUse);
            }
            else if (TagUtilsWrapper.IsCustomToStandardRoleMapping(pdfName))
            {
                var isCorrect = UtilFunctions.GetRoleMapRecursivelyAsStandType(document);
                // The chain is resolved from the parent. When it reaches STANDARD, nothing is
                // recorded, neither a pass nor a warning.
                if (!(isCorrect.HasValue && isCorrect.Value == PlacementMode.STANDARD))
                {
                    OnWarning(element, FENREZA.Matterhorn.Properties.Resources.CheckWarnTOCInappropriateUse);
                }
            }
            else
            {
                OnPass();
            }
        }

        public override string Id => @"t2-63-0-6-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTOCTag;
        public override uint UAWeight => 2;
    }
}
