/*
 * Declares the WCAG 2 on focus set with the Id "WCAG2OnFocus" from nameof and a Resources caption,
 * and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.OnFocus
{
    internal class OnFocusCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2OnFocus);
        public override string Caption => Resources.CheckSetCaptionWCAG2OnFocus;
    }
}
