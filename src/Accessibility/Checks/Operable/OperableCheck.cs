/*
 * Forms the WCAG 2 operable set from five children: keyboard accessible, enough time, seizures,
 * navigable and input modalities. Several of these nest further sets.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using Accessibility.Checks.KeyboardAccessible;
using EnoughTimeCheck = Wcag2EnoughTime.Wcag2EnoughTimeRuleSet;
using SeizuresAndPhysicalReactionsCheck = SeizuresChecks.SeizuresCheckSet;
using Accessibility.Checks.Navigable;
using Accessibility.Checks.InputModalities;

namespace Accessibility.Checks.Operable
{
    internal class OperableCheck : AggregateCheckResult
    {
        public OperableCheck()
        {
            // Creating this set builds its whole subtree, because each constructor calls AddResult
            // in turn. For example, the chain runs Operable, then Navigable, then FocusOrder, then
            // PagesWithAnnotsTabOrderCheck.
            AddResult(new KeyboardAccessibleCheck());
            AddResult(new EnoughTimeCheck());
            AddResult(new SeizuresAndPhysicalReactionsCheck());
            AddResult(new NavigableCheck());
            AddResult(new InputModalitiesCheck());
        }

        public override string Id => nameof(WCAG2Id.WCAG2Operable);
        public override string Caption => Resources.CheckSetCaptionWCAG2Operable;
    }
}
