using Checks;
using FENREZA.Matterhorn.Properties;
using TextElements;

namespace QualityChecks
{
    /// <summary>
    /// Artifacted body paragraphs: warns for text marked as an artifact that lies in the body of the
    /// page, between the top and bottom tenths where running headers and footers sit.
    /// </summary>
    class ArtifactedBodyParagraphsCheck : PdfCheckBase
    {
        public override void OnText(ColoredElement text)
        {
            base.OnText(text);

            if (!InsideManager.MarkedContent.IsArtifact()) return;

            var page = CurrentPage?.CropBox ?? CurrentPage?.MediaBox;
            var bounds = text.GetBounds();
            if (page == null || bounds == null) return;

            var band = page.Height / 10;
            if (bounds.GetBottom() > page.GetBottom() + band && bounds.GetTop() < page.GetTop() - band)
                AddWarning(text, Resources.CheckWarnArtifactedBodyParagraphs);
            else
                Pass();
        }

        public override string Id => "CheckArtifactedBodyParagraphs";
        public override string Caption => Resources.CheckCaptionArtifactedBodyParagraphs;
    }
}
