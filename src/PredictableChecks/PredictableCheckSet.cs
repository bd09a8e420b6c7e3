/*
 * Gathers four predictability checks: behaviour on focus, behaviour on input, consistent
 * navigation and consistent identification.
 */
namespace PredictableChecks
{
    internal 
class PredictableCheckSet : Checks.Aggregation.AggregateCheckResult
{
    /// <summary>
    /// The understandable set constructs a fresh instance of this class as its second child, so
    /// these four checks report under that set.
    /// </summary>
    public 
PredictableCheckSet()
    {
    AddCheck(new Accessibility.Checks.OnFocus.OnFocusCheck());
    AddCheck(new Accessibility.Checks.OnInput.OnInputCheck());
    AddCheck(new Wcag2ConsistentNavigation.Wcag2ConsistentNavigationRule());
    AddCheck(new Wcag2ConsistentIdentification.Wcag2ConsistentIdentificationRule());
    }

    public override 
string Id
    {
        get
        {
            return ResourceKeys.StringLookup.GetMessage(unchecked(-269789172 + -2142251449) ^ 1882891955);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Predictable;
        }
    }
}
}
