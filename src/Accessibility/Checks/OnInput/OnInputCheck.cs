/*
 * Declares the WCAG 2 on input set with the Id "WCAG2OnInput" from nameof and a Resources caption,
 * and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.OnInput
{
    internal class OnInputCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2OnInput);
        public override string Caption => Resources.CheckSetCaptionWCAG2OnInput;
    }
}
