/*
 * Declares the WCAG 2 error suggestion set with the Id "WCAG2ErrorSuggestion" and no results of
 * its own; InputAssistanceCheck adds it third.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.ErrorSuggestion
{
    internal class ErrorSuggestionCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2ErrorSuggestion);
        public override string Caption => Resources.CheckSetCaptionWCAG2ErrorSuggestion;
    }
}
