using App.Roles;
using Checks.Tagging;
using ElementTypes;
using FENREZA.Matterhorn.Properties;
using System.Linq;

namespace QualityChecks
{
    /// <summary>
    /// Captioned list or table has caption as first child: warns for a table (Role25) or list
    /// (Role21, CaptionTagCheck's list parent) that holds a caption (Role07) elsewhere than first.
    /// </summary>
    class CaptionedListOrTableHasCaptionAsFirstChildCheck : TagRoleVisitor
    {
        public CaptionedListOrTableHasCaptionAsFirstChildCheck() : base(RoleName.Role25, RoleName.Role21) { }

        protected override void VisitStructureElement(StructureElement elem)
        {
            var captions = elem.Kids.OfType<StructureElement>()
                .Where(kid => RoleName.Role07.Matches(TagUtilsWrapper.GetStandardType(kid, PdfRoleMap)));
            if (!captions.Any()) return;

            if (ReferenceEquals(captions.First(), TagUtilsWrapper.GetFirstChild(elem, PdfRoleMap)))
                Pass();
            else
                AddWarning(elem, Resources.CheckWarningCaptionedListOrTableHasCaptionAsFirstChild);
        }

        public override string Id => "CheckCaptionedListOrTableHasCaptionAsFirstChild";
        public override string Caption => Resources.CheckCaptionCaptionedListOrTableHasCaptionAsFirstChild;
    }
}
