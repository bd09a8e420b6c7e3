/*
 * Declares the WCAG 2 meaningful sequence set with the Id "WCAG2MeaningfulSequence" from nameof
 * and a Resources caption, and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.MeaningfulSequence
{
    internal class MeaningfulSequenceCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2MeaningfulSequence);
        public override string Caption => Resources.CheckSetCaptionWCAG2MeaningfulSequence;
    }
}
