/*
 * Defines the sensory-characteristics set, whose constructor adds no checks; only its id and
 * resource caption are supplied.
 */
namespace SensoryCharacteristicsChecks
{
    internal 
class SensoryCharacteristicsCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The id is fetched by a constant integer key.
            return ResourceKeys.StringLookup.GetMessage(-1951294378 ^ -1951394232);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2SensoryCharacteristics;
        }
    }

    public 
SensoryCharacteristicsCheckSet()
    {
    }
}
}
