/*
 * Groups the timing-adjustable check set and then the pause-stop-hide check set under one
 * aggregate. Its Id comes from the string lookup and its caption from resources.
 */
using Checks.Aggregation;
using PauseStopHideChecks;
using TimingAdjustableChecks;

namespace Wcag2EnoughTime
{
    internal class Wcag2EnoughTimeRuleSet : AggregateCheckResult
    {
        public Wcag2EnoughTimeRuleSet()
        {
            AddChild(new TimingAdjustableCheckSet());
            AddChild(new PauseStopHideCheckSet());
        }
        public override string Id => ResourceKeys.StringLookup.GetMessage((-1464746784 << 6) ^ 745453686);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2EnoughTime;
    }
}
