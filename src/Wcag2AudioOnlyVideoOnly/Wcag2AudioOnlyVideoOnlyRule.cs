/*
 * An aggregate with no children added here. It gives only an Id from the string lookup and a
 * resource caption.
 */
using Checks.Aggregation;

namespace Wcag2AudioOnlyVideoOnly
{
    internal class Wcag2AudioOnlyVideoOnlyRule : AggregateCheckResult
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895823951);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2AudioOnlyAndVideoOnly;
    }
}
