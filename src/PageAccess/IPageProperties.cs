/*
 * Exposes optional page entries as pairs, a Has check and a getter for each, so callers test
 * presence before reading a value.
 */
namespace PageAccess
{
    interface IPageProperties
    {
        bool HasResources();
        bool HasAnnotations();
        bool HasContents();
        bool HasGroup();
        bool HasThumbnail();
        bool HasUserUnit();

        FormElements.WatermarkPainter GetResources();
        TextElements.ColoredElement GetAnnotations();
        PathElements.PathElement GetContents();
        PostScriptElements.PostScriptElement GetGroup();
        ImageElements.ImageElement GetThumbnail();
        ShadingElements.ShadingElement GetUserUnit();
    }
}
