/*
 * Reads the entries that describe an image's samples once, when Create builds the object, and
 * keeps them with the stream.
 */
using DictionaryTypes;
using KeyModels;
using ObjectTypes;
using PdfStreams;

namespace Images
{
    /// <summary>
    /// The entries of an image dictionary that describe its samples, with the stream itself.
    /// </summary>
    internal class ImageData
    {
        private ImageData(PdfStream stream)
        {
            Stream = stream;
            DictionaryObject dictionary = stream.GetDictionary();
            // A missing Width, Height or BitsPerComponent reads as 0, so here 0 means absent
            // rather than empty.
            Width = dictionary.GetInteger(CMapOperator.Width)?.ToInt32() ?? 0;
            Height = dictionary.GetInteger(CMapOperator.Height)?.ToInt32() ?? 0;
            BitsPerComponent = dictionary.GetInteger(CMapOperator.BitsPerComponent)?.ToInt32() ?? 0;
            ColorSpace = dictionary.Get(CMapOperator.ColorSpace);
            // A missing ImageMask reads as false; PDF omits ColorSpace for an image mask, so
            // expect no ColorSpace entry when IsMask is true.
            IsMask = dictionary.GetBoolean(CMapOperator.ImageMask)?.GetValue() ?? false;
        }

        public static ImageData Create(PdfStream stream) => new ImageData(stream);

        public PdfStream Stream { get; }
        public int Width { get; }
        public int Height { get; }
        public int BitsPerComponent { get; }
        public PdfObject ColorSpace { get; }
        public bool IsMask { get; }
    }
}
