/*
 * Exposes the form XObject this painter was built with.
 */
namespace FormElements
{
    internal partial class WatermarkPainter
    {
        public XObjects.FormXObject GetPdfObject() => Form;
    }
}
