// Stand-in for the PDF rasterizer: reads each page's MediaBox, CropBox and Rotate from the PDF
// and draws every page blank (white); it renders no content.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SkiaSharp;
using TallComponents.PDF.Rasterizer.Configuration;

namespace TallComponents.PDF.Rasterizer.Configuration
{
    public class GraphicsSettings
    {
        public bool VectorGraphics { get; set; } = true;
    }

    public class RenderSettings
    {
        public GraphicsSettings GraphicsSettings { get; } = new GraphicsSettings();
    }
}

namespace TallComponents.PDF.Rasterizer
{
    /// <summary>
    /// A page's rotation, clockwise; each value has a rotation name and a paper name.
    /// </summary>
    public enum Orientation
    {
        Rotate0 = 0,
        Rotate90 = 1,
        Rotate180 = 2,
        Rotate270 = 3,
        Portrait = Rotate0,
        Landscape = Rotate90,
        PortraitMirrored = Rotate180,
        LandscapeMirrored = Rotate270
    }

    public enum PageBoundary { MediaBox, CropBox }

    /// <summary>
    /// A box in PDF user space (points, y upward).
    /// </summary>
    public class Rectangle
    {
        public Rectangle(double left, double bottom, double right, double top)
        {
            Left = Math.Min(left, right);
            Bottom = Math.Min(bottom, top);
            Right = Math.Max(left, right);
            Top = Math.Max(bottom, top);
        }

        public double Left { get; }

        public double Bottom { get; }

        public double Right { get; }

        public double Top { get; }

        public double Width => Right - Left;

        public double Height => Top - Bottom;
    }

    public class Document
    {
        /// <summary>
        /// Reads the whole stream and finds its pages.
        /// </summary>
        public Document(Stream stream)
        {
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            Pages = new PageCollection(new PdfPageReader(buffer.ToArray()).ReadPages());
        }

        public PageCollection Pages { get; }
    }

    public class PageCollection : IEnumerable<Page>
    {
        private readonly List<Page> pages;

        internal PageCollection(List<Page> pages)
        {
            this.pages = pages;
        }

        public int Count => pages.Count;

        public Page this[int index] => pages[index];

        public IEnumerator<Page> GetEnumerator() => pages.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Page
    {
        internal Page(int index, Rectangle mediaBox, Rectangle cropBox, int rotate)
        {
            Index = index;
            MediaBox = mediaBox;
            CropBox = cropBox;
            Orientation = (Orientation)((rotate % 360 + 360) % 360 / 90);
        }

        public int Index { get; }

        public Rectangle MediaBox { get; }

        /// <summary>
        /// Null when the page declares none.
        /// </summary>
        public Rectangle CropBox { get; }

        public Orientation Orientation { get; }

        /// <summary>
        /// The visible box's width before rotation, in points.
        /// </summary>
        public double Width => (CropBox ?? MediaBox).Width;

        public double Height => (CropBox ?? MediaBox).Height;

        /// <summary>
        /// Maps user space to pixels: the boundary's top-left corner to the origin, y downward,
        /// turned by the page's rotation, scaled by zoom and moved by (offsetX, offsetY).
        /// </summary>
        public SKMatrix GetTransform(float zoom, float offsetX, float offsetY, PageBoundary boundary)
        {
            Rectangle box = boundary == PageBoundary.CropBox ? CropBox ?? MediaBox : MediaBox;
            float width = (float)box.Width;
            float height = (float)box.Height;
            SKMatrix matrix = new SKMatrix(1, 0, (float)-box.Left, 0, -1, (float)box.Top, 0, 0, 1);
            switch (Orientation)
            {
                case Orientation.Rotate90:
                    matrix = matrix.PostConcat(new SKMatrix(0, -1, height, 1, 0, 0, 0, 0, 1));
                    break;
                case Orientation.Rotate180:
                    matrix = matrix.PostConcat(new SKMatrix(-1, 0, width, 0, -1, height, 0, 0, 1));
                    break;
                case Orientation.Rotate270:
                    matrix = matrix.PostConcat(new SKMatrix(0, 1, 0, -1, 0, width, 0, 0, 1));
                    break;
            }
            return matrix.PostConcat(SKMatrix.CreateScale(zoom, zoom)).PostConcat(SKMatrix.CreateTranslation(offsetX, offsetY));
        }

        /// <summary>
        /// Draws the page onto the bitmap: the page has no content here, so the bitmap turns white.
        /// </summary>
        public void Draw(SKBitmap bitmap, SKMatrix transform, RenderSettings settings, object context)
        {
            bitmap.Erase(SKColors.White);
        }
    }
}
