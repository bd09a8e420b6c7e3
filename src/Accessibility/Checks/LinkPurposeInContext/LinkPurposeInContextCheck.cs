/*
 * Declares the WCAG 2 link purpose in context set, with the Id "WCAG2LinkPurposeInContext" from
 * nameof and no results; NavigableCheck adds it fourth.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.LinkPurposeInContext
{
    internal class LinkPurposeInContextCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2LinkPurposeInContext);
        public override string Caption => Resources.CheckSetCaptionWCAG2LinkPurposeInContext;
    }
}
