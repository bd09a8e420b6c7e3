using System;
using System.Drawing;

internal static class SelfHolder04
{
    internal static readonly Action<Region, RectangleF> UnionRect = (region, rectangle) => region.Union(rectangle);

    internal static void Invoke(Region region, RectangleF rectangle, Action<Region, RectangleF> call) => call(region, rectangle);
}
