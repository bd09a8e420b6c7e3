/*
 * Defines the text-spacing set, whose constructor adds no checks; it supplies only an id and a
 * caption.
 */
namespace TextSpacingChecks
{
    internal 
class TextSpacingCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The id is fetched by a constant integer key.
            return ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498637240);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2TextSpacing;
        }
    }

    public 
TextSpacingCheckSet()
    {
    }
}
}
