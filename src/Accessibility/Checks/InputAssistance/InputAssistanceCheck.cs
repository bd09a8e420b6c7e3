/*
 * Collects four WCAG 2 check sets into one input assistance set: error identification, labels or
 * instructions, error suggestion, and legal or financial error prevention.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using Accessibility.Checks.ErrorIdentification;
using Accessibility.Checks.LabelsOrInstructions;
using Accessibility.Checks.ErrorSuggestion;
using Accessibility.Checks.ErrorPreventionLegalFinancialData;

namespace Accessibility.Checks.InputAssistance
{
    internal class InputAssistanceCheck : AggregateCheckResult
    {
        /// <summary>
        /// Each child is created in this constructor, so every new InputAssistanceCheck gets its
        /// own instances, added in the order written; none of the four adds results of its own.
        /// </summary>
        public InputAssistanceCheck()
        {
            AddResult(new ErrorIdentificationCheck());
            AddResult(new LabelsOrInstructionsCheck());
            AddResult(new ErrorSuggestionCheck());
            AddResult(new ErrorPreventionLegalFinancialDataCheck());
        }

        public override string Id => nameof(WCAG2Id.WCAG2InputAssistance);
        public override string Caption => Resources.CheckSetCaptionWCAG2InputAssistance;
    }
}
