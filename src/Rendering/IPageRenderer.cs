/*
 * Renders the page at an index to a SkiaSharp bitmap; disposable.
 */
using System;

namespace Rendering
{
    internal interface IPageRenderer : IDisposable
    {
        SkiaSharp.SKBitmap RenderPage(int pageIndex);
    }
}
