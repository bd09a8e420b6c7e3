/*
 * Fails every form XObject whose stream dictionary has a Ref entry and passes the rest, once per
 * form XObject start.
 */
using Checks;
using FormElements;

namespace App.Checks.XObjects
{
    class NoReferenceXObjectsCheck : PdfCheckBase
    {
        public override void OnFormXObjectStart(WatermarkPainter formObj)
        {
            // The base handler still runs for each form XObject, before this check records its
            // result.
            base.OnFormXObjectStart(formObj);
            // Only the presence of the key matters; its value is never inspected.
            if (formObj.GetPdfObject().GetStream().GetDictionary().GetEntries().Find(KeyModels.CMapOperator.Ref)!=null)
            {
                Fail(formObj, FENREZA.Matterhorn.Properties.Resources.CheckFailDocuementContainsNoReferenceXObjects);
            }
            else
            {
                Success();
            }
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(1092819587 ^ 1092637865);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDocuementContainsNoReferenceXObjects;

        public override uint UAWeight => 1;
    }
}
