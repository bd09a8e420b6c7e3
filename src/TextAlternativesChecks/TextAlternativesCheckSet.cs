/*
 * Wraps the non-text content check as the single child of a text-alternatives set.
 */
namespace TextAlternativesChecks
{
    internal 
class TextAlternativesCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public 
TextAlternativesCheckSet()
    {
    // The perceivable set adds this set as its first child, so the non-text content check reports
    // beneath it.
    AddCheck(new Accessibility.Checks.NonTextContent.NonTextContentCheck());
    }

    public override 
string Id
    {
        get
        {
            // Left shift is applied before the XOR, since shift binds tighter; the result is the
            // lookup key.
            return ResourceKeys.StringLookup.GetMessage(-1344859039 << 2 ^ -1084368090);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2TextAlternatives;
        }
    }
}
}
