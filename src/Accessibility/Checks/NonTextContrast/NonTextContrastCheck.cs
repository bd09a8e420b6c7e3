/*
 * Declares the WCAG 2 non-text contrast set with the Id "WCAG2NonTextContrast" from nameof and a
 * Resources caption, and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.NonTextContrast
{
    internal class NonTextContrastCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2NonTextContrast);
        public override string Caption => Resources.CheckSetCaptionWCAG2NonTextContrast;
    }
}
