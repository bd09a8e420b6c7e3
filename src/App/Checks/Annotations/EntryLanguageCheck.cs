/*
 * Checks that each annotation with non-empty Contents, not hidden and overlapping the page's crop
 * box, has a language, either for the whole document or on its own structure element. The
 * structure element is fetched before the try block and disposed in finally, so every exit path,
 * including the early returns, releases it.
 */
using AnnotationDictionaries;
using Checks;

namespace App.Checks.Annotations
{
    class EntryLanguageCheck : PdfCheckBase
    {
        public override void OnAnnotation(AnnotationDictionary annotation)
        {
            if (annotation.IsHidden() || string.IsNullOrEmpty(annotation.Contents) || !UtilFunctions.RectIntersects(annotation.GetRect(), CurrentPage.CropBox))
                return;

            ElementTypes.StructureElement properties = UtilFunctions.GetStructureElement(annotation, CurrentDocument);
            try 
            {
                // An annotation with no structure element, or one that ShouldSkip accepts, records
                // neither success nor failure.
                if (properties == null || UtilFunctions.ShouldSkip(properties))
                    return;

                // A document-level language is enough, so the element's own language is only
                // consulted when the document has none.
                if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || UtilFunctions.HasLanguage(properties))
                {
                    Success();
                    return;
                }
                else
                {
                    Fail(annotation, FENREZA.Matterhorn.Properties.Resources.CheckFailContentsEntryHasLanguage);
                }
            }
            finally
            {
                if(properties != null)
                {
                    properties.Dispose();
                }
            }
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage((-1345871030 - 697204467) ^ -2042992145);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionContentsEntryHasLanguage;

        public override uint UAWeight => 2;
    }
}
