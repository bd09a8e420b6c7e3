/*
 * Declares the WCAG 2 orientation set with the Id "WCAG2Orientation" from nameof and a Resources
 * caption, and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.Orientation
{
    internal class OrientationCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2Orientation);
        public override string Caption => Resources.CheckSetCaptionWCAG2Orientation;
    }
}
