/*
 * Defines the status-messages set, whose constructor adds no checks; only its id and its resource
 * caption are supplied.
 */
namespace StatusMessagesChecks
{
    internal 
class StatusMessagesCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The key is a constant expression; unchecked means any wrap in the subtraction would
            // not be a compile error.
            return ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043105729);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2StatusMessages;
        }
    }

    public 
StatusMessagesCheckSet()
    {
    }
}
}
