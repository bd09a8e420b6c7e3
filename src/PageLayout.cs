using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Rendering;
using SkiaSharp;
using Page = TallComponents.PDF.Rasterizer.Page;
using Rectangle = TallComponents.PDF.Rasterizer.Rectangle;

/// <summary>
/// The pages of the checked file as the rasterizer sees them: their boxes, rotation and sizes, and
/// each page's image, rendered once and kept, for the results and structure windows' previews.
/// </summary>
internal partial class PageLayout : IDisposable
{
    private readonly TallComponents.PDF.Rasterizer.Document document;
    private readonly IPageRenderer renderer;
    private readonly Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
    private bool disposed;

    public PageLayout(Stream stream)
    {
        var data = new MemoryStream();
        stream.CopyTo(data);
        document = new TallComponents.PDF.Rasterizer.Document(new MemoryStream(data.ToArray()));
        renderer = new RasterizerFactories.PdfRasterizerFactory().ReadDocument(new MemoryStream(data.ToArray()));
    }

    public Page GetPage(int index) => document.Pages[index];

    public double GetPageHeight(int index) => GetPage(index).Height;

    /// <summary>
    /// The page's visible area: its crop box, or else its media box.
    /// </summary>
    public Rectangle GetPageBox(int index) => GetPage(index).CropBox ?? GetPage(index).MediaBox;

    public Bitmap GetPageImage(int index) => GetImage(index);

    /// <summary>
    /// A copy of the rendered page as a Windows Forms image, the caller's own, since a window's
    /// worker draws it while the window's thread may draw the same page; none once the layout is
    /// disposed, since the worker may still ask for it after the window has closed.
    /// </summary>
    public Bitmap GetImage(int index)
    {
        lock (images)
        {
            if (disposed)
                return null;
            if (!images.TryGetValue(index, out var image))
            {
                using (var encoded = SKImage.FromBitmap(renderer.RenderPage(index)).Encode(SKEncodedImageFormat.Png, 100))
                    image = new Bitmap(new MemoryStream(encoded.ToArray()));
                images[index] = image;
            }
            return new Bitmap(image);
        }
    }

    public void Dispose()
    {
        lock (images)
        {
            disposed = true;
            renderer.Dispose();
            foreach (var image in images.Values)
                image.Dispose();
        }
    }
}
