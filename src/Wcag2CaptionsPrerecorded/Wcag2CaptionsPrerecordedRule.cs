/*
 * An aggregate result with no children added here. It has just a looked-up Id and a resource
 * caption.
 */
using Checks.Aggregation;

namespace Wcag2CaptionsPrerecorded
{
    internal class Wcag2CaptionsPrerecordedRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-367514745 ^ -367438399);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2CaptionsPrerecorded;
    }
}
