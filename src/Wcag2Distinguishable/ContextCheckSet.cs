/*
 * Groups the perceivable, operable, understandable and robust sets as four children of one
 * aggregate, in that order. Its Id comes from the string lookup and its caption is the general
 * WCAG 2 one from resources.
 */
using Checks.Aggregation;

namespace ContextChecks
{
    internal class ContextCheckSet : AggregateCheckResult
    {
        public ContextCheckSet()
        {
            AddChild(new PerceivableChecks.PerceivableCheckSet());
            AddChild(new Accessibility.Checks.Operable.OperableCheck());
            AddChild(new UnderstandableChecks.UnderstandableCheckSet());
            AddChild(new RobustChecks.RobustCheckSet());
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage((994512607 + 118193772) ^ 1112798105);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2;
    }
}
