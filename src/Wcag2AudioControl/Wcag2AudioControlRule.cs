/*
 * An aggregate that adds no children of its own. It carries only a looked-up Id and a resource
 * caption, and is placed under the distinguishable rule set.
 */
using Checks.Aggregation;

namespace Wcag2AudioControl
{
    internal class Wcag2AudioControlRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage((769507703 << 4) ^ -572691498);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2AudioControl;
        public Wcag2AudioControlRule()
        {
        }
    }
}
