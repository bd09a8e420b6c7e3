/*
 * Declares the WCAG 2 keyboard set with the Id "WCAG2Keyboard". It adds no results, and
 * KeyboardAccessibleCheck includes it first.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.Keyboard
{
    internal class KeyboardCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2Keyboard);
        public override string Caption => Resources.CheckSetCaptionWCAG2Keyboard;
    }
}
