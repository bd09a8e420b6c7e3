/*
 * An aggregate with no children of its own. It gives just a looked-up Id and a resource caption.
 */
using Checks.Aggregation;

namespace Wcag2ConsistentNavigation
{
    internal class Wcag2ConsistentNavigationRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage((-1464746784 << 6) ^ 745424752);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2ConsistentNavigation;
    }
}
