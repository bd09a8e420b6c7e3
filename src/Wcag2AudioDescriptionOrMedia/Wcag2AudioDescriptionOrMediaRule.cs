/*
 * An aggregate result with no constructor or children of its own. It supplies only a looked-up Id
 * and a resource caption.
 */
using Checks.Aggregation;

namespace Wcag2AudioDescriptionOrMedia
{
    internal class Wcag2AudioDescriptionOrMediaRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-2110931510 ^ -2110996202);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2AudioDescriptionOrMediaAlternativePrerecorded;
    }
}
