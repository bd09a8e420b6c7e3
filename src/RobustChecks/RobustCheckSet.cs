/*
 * Wraps the compatibility rule set as the single child of a robust set, with its own id and
 * caption.
 */
namespace RobustChecks
{
    internal 
class RobustCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public 
RobustCheckSet()
    {
    // This is the only child, so results of this set are those of the compatibility rule set.
    AddCheck(new Wcag2Compatible.Wcag2CompatibleRuleSet());
    }

    public override 
string Id
    {
        get
        {
            return ResourceKeys.StringLookup.GetMessage(unchecked(-(-952583019)) ^ 952552181);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Robust;
        }
    }
}
}
