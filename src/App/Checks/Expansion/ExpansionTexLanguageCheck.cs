/*
 * Verifies that expansion text has a language available, whether the text sits in a marked-content
 * property list or on a structure element. Each start callback runs the base handler first, then
 * skips items that carry no expansion text. It passes when the document declares a language or the
 * tracked state, set up in the constructor, claims one, and fails otherwise.
 */
using Checks;

namespace App.Checks.Expansion
{
    class ExpansionTexLanguageCheck : PdfCheckBase
    {
        public ExpansionTexLanguageCheck()
        {
            InsideManager.SetMarkedContentState(InsideTracker.Region.ActualTextLanguage);
        }
        public override void OnMarkedContentStart(PageItems.PageItem markedContent)
        {
            // The base handler runs before the language test, which reads InsideManager state.
            base.OnMarkedContentStart(markedContent);

            // Marked content whose properties are null or lack the E entry is not checked at all.
            if (markedContent.Properties?.LookupString(KeyModels.CMapOperator.E) == null)
                return;

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.MarkedContent.ActualTextClaimsLanguage())
            {
                Success();
                return;
            }

            base.Fail(markedContent, FENREZA.Matterhorn.Properties.Resources.CheckFailExpansionTexHasLanguage);
        }

        public override void OnStructureElementStart(ElementTypes.StructureElement seStartRenderObj)
        {
            base.OnStructureElementStart(seStartRenderObj);

            // Structure elements without expansion text record no result.
            if (seStartRenderObj.ExpansionText == null)
                return;

            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.GetElementState().ActualTextClaimsLanguage())
            {
                Success();
                return;
            }

            base.Fail(seStartRenderObj, FENREZA.Matterhorn.Properties.Resources.CheckFailExpansionTexHasLanguage);
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-1634620076 ^ -1634540816);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionExpansionTexHasLanguage;

        public override uint UAWeight => 1;
    }
}
