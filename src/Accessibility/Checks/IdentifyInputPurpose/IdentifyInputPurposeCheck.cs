/*
 * Declares the WCAG 2 identify input purpose set with the Id "WCAG2IdentifyInputPurpose" and a
 * Resources caption; no constructor adds any results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.IdentifyInputPurpose
{
    internal class IdentifyInputPurposeCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2IdentifyInputPurpose);
        public override string Caption => Resources.CheckSetCaptionWCAG2IdentifyInputPurpose;
    }
}
