/*
 * Rasterizes every page of a PDF stream on the thread pool as soon as it is constructed, keeping
 * one task per page in an array indexed by page number. RenderPage blocks on the chosen page's
 * task and returns its bitmap. Dispose waits for all tasks and disposes their bitmaps, so bitmaps
 * returned earlier become unusable.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;
using Rendering;
using SkiaSharp;
using TallComponents.PDF.Rasterizer;
using TallComponents.PDF.Rasterizer.Configuration;



namespace PageRendering
{
    internal class ParallelPageRenderer : IPageRenderer, IDisposable
    {
        public ParallelPageRenderer(Stream stream)
        {
            var document = new TallComponents.PDF.Rasterizer.Document(stream);
            // One task slot per page, so an index outside 0 to Count minus one passed to
            // RenderPage throws from the array access.
            this.renderTasks = new Task<SKBitmap>[document.Pages.Count];
            for (int i = 0; i < document.Pages.Count; i++)
            {
                // Copied into a loop-body local so each lambda captures its own page; capturing i
                // would let a task read the index after the loop has moved it on.
                var pageCopy = document.Pages[i];
                this.renderTasks[i] = Task.Run(() =>
                {
                    SKBitmap skbitmap;
                    switch (pageCopy.Orientation)
                    {
                        case Orientation.Portrait:
                        case Orientation.PortraitMirrored:
                            skbitmap = new SKBitmap((int)pageCopy.Width, (int)pageCopy.Height, false);
                            break;
                        case Orientation.Landscape:
                        case Orientation.LandscapeMirrored:
                            // Landscape pages swap the axes, so a 612 by 792 page yields a 792 by
                            // 612 bitmap; the casts drop any fractional points.
                            skbitmap = new SKBitmap((int)pageCopy.Height, (int)pageCopy.Width, false);
                            break;
                        default:
                            throw new InvalidOperationException(string.Format("Orientation was unknown enum: {0}", pageCopy.Orientation));
                    }
                    SKBitmap skbitmap2 = skbitmap;
                    pageCopy.Draw(skbitmap2, SKMatrix.Identity, new RenderSettings
                    {
                        GraphicsSettings = { VectorGraphics = false }
                    }, null);
                    return skbitmap2;
                });
            }
        }

        public SKBitmap RenderPage(int index)
        {
            return this.renderTasks[index].Result;
        }

        public void Dispose()
        {
            foreach (var task in this.renderTasks)
            {
                var result = task.Result;
                if (result != null)
                {
                    result.Dispose();
                }
            }
        }

        private readonly Task<SKBitmap>[] renderTasks;
    }
}
