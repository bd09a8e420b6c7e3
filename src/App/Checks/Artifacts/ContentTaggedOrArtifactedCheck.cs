/*
 * Checks that each path, text and image on a page is drawn inside marked content that is tagged or
 * marked as an artifact. The constructor sets the marked-content tracking mode once. The three
 * content callbacks then pass their object to one shared test, each with its own failure message.
 */
using Checks;
using TextElements;
using AnnotationElement = PathElements.PathElement;
using FormFieldElement = ImageElements.ImageElement;

namespace App.Checks.Artifacts
{
    class ContentTaggedOrArtifactedCheck : PdfCheckBase
    {
        public ContentTaggedOrArtifactedCheck()
        {
            // The tracking mode is chosen here, before any content callback reads
            // InsideManager.MarkedContent.
            InsideManager.SetMarkedContentState(InsideTracker.Region.TaggedOrArtifacted);
        }
        private void CheckIsTaggedOrArtifected(ElementChildren.ElementChild pdfRenderObject, string contexInformation)
        {
            // Either state is enough to pass. Content that is neither tagged nor an artifact fails
            // with the message supplied by the caller.
            if (InsideManager.MarkedContent.ContentIsArtifacted() || InsideManager.MarkedContent.ContentIsTagged())
            {
                Success();
                return;
            }

            Fail(pdfRenderObject,contexInformation);
        }

        public override void OnPath(AnnotationElement path)
        {
            CheckIsTaggedOrArtifected(path, FENREZA.Matterhorn.Properties.Resources.CheckFailContentIsTaggedOrArtifactedPath);
        }

        public override void OnText(ColoredElement text)
        {
            CheckIsTaggedOrArtifected(text, FENREZA.Matterhorn.Properties.Resources.CheckFailContentIsTaggedOrArtifactedText);
        }

        public override void OnImage(FormFieldElement image)
        {
            CheckIsTaggedOrArtifected(image, FENREZA.Matterhorn.Properties.Resources.CheckFailContentIsTaggedOrArtifactedImage);
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(941272533 ^ 941220011);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionContentIsTaggedOrArtifacted;

        public override uint UAWeight => 5;
    }
}
