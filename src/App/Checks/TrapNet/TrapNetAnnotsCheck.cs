/*
 * Fails each annotation of the TrapNet type and records a success for every other annotation,
 * giving one result per annotation.
 */
using AnnotationDictionaries;
using Checks;

namespace App.Checks.TrapNet
{
    class TrapNetAnnotsCheck : PdfCheckBase
    {
        public override void OnAnnotation(AnnotationDictionary annotation)
        {
            if (annotation.Type == AnnotationKinds.AnnotationType.TrapNet)
            {
                Fail(annotation, FENREZA.Matterhorn.Properties.Resources.CheckFailDocumentHasNoTrapNetAnnots);
                return;
            }

            // Unlike the language check, hidden or off-page annotations are not filtered out here.
            Success();
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-1555683618 ^ -1555732084);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDocumentHasNoTrapNetAnnots;

        public override uint UAWeight => 1;
    }
}
