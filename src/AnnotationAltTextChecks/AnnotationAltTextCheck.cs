/*
 * Requires each annotation with no Contents entry to be tagged by a structure element that has Alt
 * or ActualText. Hidden annotations, ones whose Rect is not inside the page's crop box, and Popup,
 * Widget, Screen and PrinterMark annotations are skipped with no result. The structure element is
 * looked up for each annotation and disposed after the test, even when reporting throws.
 */
namespace AnnotationAltTextChecks {
    using System;
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;
    using Annotations = AnnotationDictionaries;



    internal class AnnotationAltTextCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1611947278); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionAnnotationHasAltText; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 2; }
        }
        #endregion

        #region PdfTextParser Event-Handler

        public override void OnAnnotation(Annotations.AnnotationDictionary annotation)
        {
#region Method

            // Contents counts as the description, so any non-null Contents, even an empty one,
            // skips the annotation.
            bool toBeIgnored = (annotation.IsHidden() || !UtilFunctions.IsInside(annotation.GetRect(), CurrentPage.CropBox) || annotation.Contents != null || (annotation.Type == AnnotationKinds.AnnotationType.Popup || annotation.Type == AnnotationKinds.AnnotationType.Widget || annotation.Type == AnnotationKinds.AnnotationType.Screen || annotation.Type == AnnotationKinds.AnnotationType.PrinterMark));

            if (toBeIgnored)
            {
                return;
            }

            ElementTypes.StructureElement structureElement = UtilFunctions.GetStructureElement(annotation, CurrentDocument);

            try
            {
                // An annotation with no structure element fails in the same way as one whose
                // element has neither Alt nor ActualText.
                if (structureElement != null && (UtilFunctions.HasAlt(structureElement) || UtilFunctions.HasActualText(structureElement)))
                {
                    OnRuleApplies();
                } else
                {
                    OnRuleViolated(annotation, Resources.CheckFailAnnotationHasAltText);
                }
            } finally
            {
                if (structureElement != null)
                {
                    ((IDisposable)structureElement).Dispose();
                }
            }

#endregion
        }
        #endregion
    }
}
