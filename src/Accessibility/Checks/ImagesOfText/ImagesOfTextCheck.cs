/*
 * Declares the WCAG 2 images of text set, with the Id "WCAG2ImagesOfText" from nameof and the
 * caption from Resources, and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.ImagesOfText
{
    internal class ImagesOfTextCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2ImagesOfText);
        public override string Caption => Resources.CheckSetCaptionWCAG2ImagesOfText;
    }
}
