using PdfStreams;

namespace ImageStreams
{
    /// <summary>
    /// An image XObject stream, or the stream made from an inline image.
    /// </summary>
    internal class ImageStream
    {
        private readonly PdfStream stream;

        private ImageStream(PdfStream stream)
        {
            this.stream = stream;
        }

        public static ImageStream CreateFromPOS(PdfStream stream) => new ImageStream(stream);

        public PdfStream GetImage() => stream;
    }
}
