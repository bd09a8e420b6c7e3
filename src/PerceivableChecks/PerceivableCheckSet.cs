/*
 * Nests four child sets under one perceivable set: text alternatives, time-based media, adaptable
 * and distinguishable.
 */
namespace PerceivableChecks
{
    internal 
class PerceivableCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public PerceivableCheckSet()
    {
    // The first two children are aggregates defined alongside this one, so results form a tree;
    // the time-based media set, for instance, holds five rules of its own.
    AddCheck(new TextAlternativesChecks.TextAlternativesCheckSet());
    AddCheck(new TimeBasedMediaChecks.TimeBasedMediaCheckSet());
    AddCheck(new Wcag2Adaptable.Wcag2AdaptableRuleSet());
    AddCheck(new Wcag2DistinguishableRules.Wcag2DistinguishableRuleSet());
    }

    public override 
string Id
    {
        get
        {
            return ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585837977);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Perceivable;
        }
    }
}
}
