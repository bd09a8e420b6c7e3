/*
 * Groups the checks for pages being titled under one set: a catalog metadata check, a document
 * title check and the viewer's display-title setting.
 */
namespace PageTitledChecks
{
    internal 
class PageTitledCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public PageTitledCheckSet()
    {
    AddCheck(new Checks.CatalogMetadata.MetadataInCatalogCheck());
    AddCheck(new App.Checks.Title.DocumentTitleCheck());
    AddCheck(new App.Checks.Viewer.DisplayDocTitleCheck());
    }

    public override 
string Id
    {
        get
        {
            // The id text comes from the shared string lookup, keyed by a constant integer
            // expression.
            return ResourceKeys.StringLookup.GetMessage(1333553874 ^ 1333652804);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2PageTitled;
        }
    }
}
}
