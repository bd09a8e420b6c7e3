/*
 * Defines the three-flashes set, whose constructor adds no checks; only its id and resource
 * caption are supplied.
 */
namespace ThreeFlashesChecks
{
    internal 
class ThreeFlashesCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            return ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836455554);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2ThreeFlashesOrBelowThreshold;
        }
    }

    /// <summary>
    /// Constructed by the seizures set as its only child, so that branch also adds no checks.
    /// </summary>
    public 
ThreeFlashesCheckSet()
    {
    }
}
}
