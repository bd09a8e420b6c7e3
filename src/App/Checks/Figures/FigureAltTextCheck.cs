/*
 * Passes each figure structure element that has ActualText or non-empty alternate text, and fails
 * it otherwise.
 */
using Checks.Tagging;

namespace App.Checks.Figures
{
    class FigureAltTextCheck : TagRoleVisitor
    {
        // Role47 is the Figure: the roles follow the standard structure types' order (illustration Role47-49: Figure, Formula, Form).
        public FigureAltTextCheck() : base(App.Roles.RoleName.Role47) { }

        protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
        {
            // ActualText passes even when empty, since only null is tested. Alternate text, by
            // contrast, must be non-empty, so an empty alt string fails.
            if(structureElement.ActualText != null || !string.IsNullOrEmpty(structureElement.GetAltText()))
            {
                Success();
                return;
            }
            base.Fail(structureElement, FENREZA.Matterhorn.Properties.Resources.CheckFailFigureWithNoAltText);
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(589174110 ^ 589126280);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionFigureHasAltText;

        public override uint UAWeight => 2;
    }
}
