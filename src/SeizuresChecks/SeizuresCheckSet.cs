/*
 * Holds the seizures and physical reactions set, which nests a single child: the three-flashes
 * set.
 */
namespace SeizuresChecks
{
    internal 
class SeizuresCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public 
SeizuresCheckSet()
    {
    // The three-flashes set's own constructor adds no checks, so this branch adds nothing below
    // that set here.
    AddCheck(new ThreeFlashesChecks.ThreeFlashesCheckSet());
    }

    public override 
string Id
    {
        get
        {
            return ResourceKeys.StringLookup.GetMessage(550638584 ^ 550738480);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2SeizuresAndPhysicalReactions;
        }
    }
}
}
