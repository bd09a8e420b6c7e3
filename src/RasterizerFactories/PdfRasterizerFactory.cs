using System.IO;
using Rendering;



namespace RasterizerFactories
{
    internal class PdfRasterizerFactory : uN4ljZ4RYopPSjr1pZyp.IDocumentReader
    {
        /// <summary>
        /// Each call builds a new renderer that starts rendering every page of the stream.
        /// </summary>
        public IPageRenderer ReadDocument(Stream stream)
        {
            return new PageRendering.ParallelPageRenderer(stream);
        }
    }
}
