/*
 * Opens a PDF stream as a page renderer whose pages start rasterizing in parallel right away.
 */
using System.IO;
using Rendering;



namespace RasterizerFactories
{
    internal class PdfRasterizerFactory : DocumentReading.IDocumentReader
    {
        public IPageRenderer ReadDocument(Stream stream)
        {
            return new PageRendering.ParallelPageRenderer(stream);
        }
    }
}
