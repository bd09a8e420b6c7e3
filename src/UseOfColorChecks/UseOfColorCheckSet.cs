/*
 * Defines the use-of-color set, whose constructor adds no checks; it supplies only an id and a
 * caption.
 */
namespace UseOfColorChecks
{
    internal 
class UseOfColorCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The id is fetched by a constant integer key.
            return ResourceKeys.StringLookup.GetMessage(-774017078 ^ -774052906);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2UseOfColor;
        }
    }

    public 
UseOfColorCheckSet()
    {
    }
}
}
