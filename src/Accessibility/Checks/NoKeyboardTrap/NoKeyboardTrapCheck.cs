/*
 * Declares the WCAG 2 no keyboard trap set with the Id "WCAG2NoKeyboardTrap" and no results of its
 * own; KeyboardAccessibleCheck adds it second.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.NoKeyboardTrap
{
    internal class NoKeyboardTrapCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2NoKeyboardTrap);
        public override string Caption => Resources.CheckSetCaptionWCAG2NoKeyboardTrap;
    }
}
