/*
 * Defines the pause-stop-hide set, whose constructor adds no checks; it supplies only an id and a
 * caption.
 */
namespace PauseStopHideChecks
{
    internal 
class PauseStopHideCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // Shift binds tighter than XOR, so the constant is shifted first and then XORed to
            // form the lookup key.
            return ResourceKeys.StringLookup.GetMessage(-1121244941 >> 6 ^ -17487017);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2PauseStopHide;
        }
    }

    public 
PauseStopHideCheckSet()
    {
    }
}
}
