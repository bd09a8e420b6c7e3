/*
 * Gathers the two language checks, one for the whole page and one for its parts, into a readable
 * set.
 */
namespace ReadableChecks
{
    internal 
class ReadableCheckSet : Checks.Aggregation.AggregateCheckResult
{
    /// <summary>
    /// The understandable set creates this as its first child, so a separate instance is built each
    /// time that set is built.
    /// </summary>
    public 
ReadableCheckSet()
    {
    AddCheck(new Accessibility.Checks.LanguageOfPage.LanguageOfPageCheck());
    AddCheck(new Accessibility.Checks.LanguageOfParts.LanguageOfPartsCheck());
    }

    public override 
string Id
    {
        get
        {
            return ResourceKeys.StringLookup.GetMessage(~1498605911 ^ -1498636356);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Readable;
        }
    }
}
}
