/*
 * Defines the pointer-cancellation set, whose constructor adds no checks; only its id and its
 * resource caption are supplied.
 */
namespace PointerCancellationChecks
{
    internal 
class PointerCancellationCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // Bitwise NOT applies to the first constant before the XOR, giving the lookup key.
            return ResourceKeys.StringLookup.GetMessage(~591096689 ^ -591061778);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2PointerCancellation;
        }
    }

    public 
PointerCancellationCheckSet()
    {
    }
}
}
