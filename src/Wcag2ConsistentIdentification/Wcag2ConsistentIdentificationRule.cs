/*
 * An aggregate that adds no children. It supplies only an Id from the string lookup and a resource
 * caption.
 */
using Checks.Aggregation;

namespace Wcag2ConsistentIdentification
{
    internal class Wcag2ConsistentIdentificationRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-371769262 ^ -371835024);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2ConsistentIdentification;
    }
}
