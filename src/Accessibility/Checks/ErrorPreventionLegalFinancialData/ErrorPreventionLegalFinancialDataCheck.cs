/*
 * Declares the WCAG 2 legal and financial error prevention set, with the Id
 * "WCAG2ErrorPreventionLegalFinancialData" from nameof. No constructor adds results, and
 * InputAssistanceCheck includes this set last.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.ErrorPreventionLegalFinancialData
{
    internal class ErrorPreventionLegalFinancialDataCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2ErrorPreventionLegalFinancialData);
        public override string Caption => Resources.CheckSetCaptionWCAG2ErrorPreventionLegalFinancialData;
    }
}
