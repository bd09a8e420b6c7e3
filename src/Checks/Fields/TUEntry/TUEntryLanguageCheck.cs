/*
 * Handles each form field that is not excluded and has relevant content. It finds the field's
 * structure element and passes when that element or the whole document declares a language, and
 * otherwise reports a failure on the field. A field with no structure element is skipped and gets
 * no result.
 */
using FormFields;

namespace Checks.Fields.TUEntry
{
    internal class TUEntryLanguageCheck : PdfCheckBase
    {
        public override void OnField(FormField field)
        {
            if (UtilFunctions.IsCheckExcluded(field) || !UtilFunctions.ContainsRelevantContent(field))
            {
                return;
            }

            using (var element = UtilFunctions.GetStructureElement(field, CurrentDocument))
            {
                if (element == null)
                {
                    return;
                }

                // A document-level language is enough by itself, even when the element declares
                // none.
                if (UtilFunctions.HasElementLanguage(element) || UtilFunctions.HasDocumentLanguage(CurrentDocument))
                {
                    OnPass();
                    return;
                }

                OnFieldFail(field, FENREZA.Matterhorn.Properties.Resources.CheckFailTUEntryHasLanguage);
            }
        }

        public override string Id => @"t5-63-1-3-b1";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTUEntryHasLanguage;
        public override uint UAWeight => 2;
    }
}
