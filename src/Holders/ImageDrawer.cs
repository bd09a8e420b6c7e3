using System;
using System.Drawing;

internal static class ImageDrawer
{
    internal static readonly Action<Graphics, Image, int, int> Instance = (graphics, image, x, y) => graphics.DrawImage(image, x, y);

    internal static void Invoke(Graphics graphics, Image image, int x, int y, Action<Graphics, Image, int, int> call) => call(graphics, image, x, y);
}
