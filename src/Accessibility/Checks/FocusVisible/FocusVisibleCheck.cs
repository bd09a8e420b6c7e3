/*
 * Declares the WCAG 2 focus visible set with the Id "WCAG2FocusVisible" and no results of its own;
 * NavigableCheck adds it last.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.FocusVisible
{
    internal class FocusVisibleCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2FocusVisible);
        public override string Caption => Resources.CheckSetCaptionWCAG2FocusVisible;
    }
}
