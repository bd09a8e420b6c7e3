/*
 * Declares the WCAG 2 labels or instructions set, with the Id "WCAG2LabelsOrInstructions" from
 * nameof and no results; InputAssistanceCheck adds it second.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.LabelsOrInstructions
{
    internal class LabelsOrInstructionsCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2LabelsOrInstructions);
        public override string Caption => Resources.CheckSetCaptionWCAG2LabelsOrInstructions;
    }
}
