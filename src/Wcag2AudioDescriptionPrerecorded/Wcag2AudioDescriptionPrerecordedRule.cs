/*
 * An aggregate whose empty constructor adds no children. It holds just an Id from the string
 * lookup and a caption from resources.
 */
using Checks.Aggregation;

namespace Wcag2AudioDescriptionPrerecorded
{
    internal class Wcag2AudioDescriptionPrerecordedRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage((769507703 << 4) ^ -572691890);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2AudioDescriptionPrerecorded;
        public Wcag2AudioDescriptionPrerecordedRule()
        {
        }
    }
}
