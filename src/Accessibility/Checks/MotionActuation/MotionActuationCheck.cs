/*
 * Declares the WCAG 2 motion actuation set with the Id "WCAG2MotionActuation" and no results of
 * its own; InputModalitiesCheck adds it last.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.MotionActuation
{
    internal class MotionActuationCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2MotionActuation);
        public override string Caption => Resources.CheckSetCaptionWCAG2MotionActuation;
    }
}
