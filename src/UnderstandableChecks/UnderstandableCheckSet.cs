/*
 * Builds the understandable set from the readable set, the predictable set and an input-assistance
 * check.
 */
namespace UnderstandableChecks
{
    internal 
class UnderstandableCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public 
UnderstandableCheckSet()
    {
    // New child instances are created here, so each understandable set owns its own readable and
    // predictable sets and their checks.
    AddCheck(new ReadableChecks.ReadableCheckSet());
    AddCheck(new PredictableChecks.PredictableCheckSet());
    AddCheck(new Accessibility.Checks.InputAssistance.InputAssistanceCheck());
    }

    public override 
string Id
    {
        get
        {
            // The shift is applied before the XOR, since shift binds tighter.
            return ResourceKeys.StringLookup.GetMessage(1126090649 >> 1 ^ 563013678);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Understandable;
        }
    }
}
}
