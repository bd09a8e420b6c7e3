/*
 * Passes a Role09 element only when its parent's standard type matches RoleName.TOC, and fails it
 * otherwise.
 */
using App.Roles;
using Checks.Tagging;
using ElementTypes;

namespace Checks.Tags.TOCI
{
    internal class TOCITagCheck : TagRoleVisitor
    {
        // Role09 is the TOCI: TocLinkCheck looks for a link under each Role09 element.
        public TOCITagCheck() : base(RoleName.Role09) { }

        protected override void VisitStructureElement(StructureElement element)
        {
            var document = TagUtilsWrapper.GetParentElement(element, PdfRoleMap);
            if (document != null)
            {
                var tagname = TagUtilsWrapper.getStandardType(document, PdfRoleMap);
                if (RoleName.TOC.Matches(tagname))
                {
                    OnPass();
                    return;
                }
            }
            // Both a missing parent and any non-TOC parent, including a custom one, end here with
            // the same failure message.
            OnFail(element, FENREZA.Matterhorn.Properties.Resources.CheckFailTOCITagInvalidSyntax);
        }

        public override string Id => @"t4-63-0-9";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTOCITag;
        public override uint UAWeight => 2;
    }
}
