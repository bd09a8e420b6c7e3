/*
 * Declares the WCAG 2 error identification set. nameof gives the Id "WCAG2ErrorIdentification",
 * Resources supplies the caption, and no results are added here.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.ErrorIdentification
{
    internal class ErrorIdentificationCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2ErrorIdentification);
        public override string Caption => Resources.CheckSetCaptionWCAG2ErrorIdentification;
    }
}
