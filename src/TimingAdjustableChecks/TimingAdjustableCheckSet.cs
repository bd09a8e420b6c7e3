/*
 * Defines the timing-adjustable set, whose constructor adds no checks; only its id and its
 * resource caption are supplied.
 */
namespace TimingAdjustableChecks
{
    internal 
class TimingAdjustableCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // Unary minus is applied to the first constant before the XOR, giving the lookup key.
            return ResourceKeys.StringLookup.GetMessage(unchecked(-(775433806)) ^ -775529962);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2TimingAdjustable;
        }
    }

    public 
TimingAdjustableCheckSet()
    {
    }
}
}
