/*
 * Requires each figure structure element that lacks ActualText to carry a bounding box in its
 * layout attributes.
 */
using Checks.Tagging;

namespace App.Checks.FigureBox
{
    class FigureBBoxCheck : TagRoleVisitor
    {
        // Role47 is the Figure, as FigureAltTextCheck visits it; a type mapped to it is visited too.
        public FigureBBoxCheck() : base(App.Roles.RoleName.Role47) { }

        protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
        {
            // An element with ActualText is skipped entirely and records no result.
            if (structureElement.ActualText != null)
                return;

            // An element that IsFigureTag does not confirm also passes. A null GetAttributes or
            // Layout counts as a missing box, so the element fails.
            if (!TagUtilsWrapper.IsFigureTag(structureElement) || structureElement.GetAttributes()?.Layout?.GetBoundingBox() != null)
            {
                Success();
                return;
            }

            base.Fail(structureElement, FENREZA.Matterhorn.Properties.Resources.CheckFailFigureHasBBox);
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-1006996983 ^ -1007075853);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFigureHasBBox;

        public override uint UAWeight => 2;
    }
}
