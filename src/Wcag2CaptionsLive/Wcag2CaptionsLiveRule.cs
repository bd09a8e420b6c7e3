/*
 * An aggregate without children of its own. It provides only a looked-up Id and a caption.
 */
using Checks.Aggregation;

namespace Wcag2CaptionsLive
{
    internal class Wcag2CaptionsLiveRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895824845);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2CaptionsLive;
    }
}
