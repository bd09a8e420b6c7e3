using System;

internal static class BoxConverter
{
    internal static readonly Func<object, TallComponents.PDF.Rasterizer.Rectangle> Instance = box => (TallComponents.PDF.Rasterizer.Rectangle)box;

    internal static TallComponents.PDF.Rasterizer.Rectangle Invoke(object box, Func<object, TallComponents.PDF.Rasterizer.Rectangle> call) => call(box);
}
