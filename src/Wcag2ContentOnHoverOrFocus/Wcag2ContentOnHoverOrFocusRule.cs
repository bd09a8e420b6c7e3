/*
 * An aggregate adding no children. It is placed last in the distinguishable rule set and carries a
 * looked-up Id and a caption.
 */
using Checks.Aggregation;

namespace Wcag2ContentOnHoverOrFocus
{
    internal class Wcag2ContentOnHoverOrFocusRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage((1111207527 >> 3) ^ 138807930);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2ContentOnHoverOrFocus;
    }
}
