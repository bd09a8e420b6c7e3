/*
 * Wraps the text contrast rule as the one child this aggregate adds. It also adds an Id from the
 * string lookup and a caption from resources.
 */
using Checks.Aggregation;

namespace Wcag2ContrastMinimum
{
    internal class Wcag2ContrastMinimumRule : AggregateCheckResult
    {
        public Wcag2ContrastMinimumRule()
        {
            AddChild(new TextContrast.TextContrastRule());
        }
        public override string Id => ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200985616);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2ContrastMinimum;
    }
}
