/*
 * Declares the WCAG 2 multiple ways set with the Id "WCAG2MultipleWays" and no results of its own;
 * NavigableCheck adds it fifth.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.MultipleWays
{
    internal class MultipleWaysCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2MultipleWays);
        public override string Caption => Resources.CheckSetCaptionWCAG2MultipleWays;
    }
}
