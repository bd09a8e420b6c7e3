/*
 * Defines the reflow set, whose constructor adds no checks; it supplies only an id and a caption.
 */
namespace ReflowChecks
{
    internal 
class ReflowCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The id is fetched by a constant integer key.
            return ResourceKeys.StringLookup.GetMessage(-201044978 ^ -200948404);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Reflow;
        }
    }

    public 
ReflowCheckSet()
    {
    }
}
}
