/*
 * Declares the WCAG 2 headings and labels set, with the Id "WCAG2HeadingsAndLabels" from nameof
 * and no results added here; NavigableCheck adds it sixth.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.HeadingsAndLabels
{
    internal class HeadingsAndLabelsCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2HeadingsAndLabels);
        public override string Caption => Resources.CheckSetCaptionWCAG2HeadingsAndLabels;
    }
}
