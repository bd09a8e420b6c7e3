/*
 * Exposes the same PDF stream again, under the name GetStream.
 */
namespace XObjects
{
    internal partial class FormXObject
    {
        public PdfStreams.PdfStream GetStream() => Stream;
    }
}
