/*
 * Defines the resize-text set, whose constructor adds no checks; it supplies only an id and a
 * caption.
 */
namespace ResizeTextChecks
{
    internal 
class ResizeTextCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The right shift is applied before the XOR, since shift binds tighter.
            return ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138869920);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2ResizeText;
        }
    }

    public 
ResizeTextCheckSet()
    {
    }
}
}
