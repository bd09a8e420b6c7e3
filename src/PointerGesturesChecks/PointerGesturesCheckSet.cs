/*
 * Defines the pointer-gestures set, whose constructor adds no checks; only its id and its resource
 * caption are supplied.
 */
namespace PointerGesturesChecks
{
    internal 
class PointerGesturesCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public override 
string Id
    {
        get
        {
            // The key is a constant expression; unchecked means any wrap in its arithmetic would
            // not be a compile error.
            return ResourceKeys.StringLookup.GetMessage(unchecked(-227892065 - -114470696) ^ -113452189);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2PointerGestures;
        }
    }

    public 
PointerGesturesCheckSet()
    {
    }
}
}
