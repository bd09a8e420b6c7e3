/*
 * Groups the parsing checks, the name-role-value check and the status-message checks, in that
 * order, under one aggregate. It has a looked-up Id and a resource caption.
 */
using Checks.Aggregation;

namespace Wcag2Compatible
{
    internal class Wcag2CompatibleRuleSet : AggregateCheckResult
    {
        public Wcag2CompatibleRuleSet()
        {
            AddChild(new ParsingChecks.ParsingCheckSet());
            AddChild(new Accessibility.Checks.NameRoleValue.NameRoleValueCheck());
            AddChild(new StatusMessagesChecks.StatusMessagesCheckSet());
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(-775433806 ^ -775508158);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Compatible;
    }
}
