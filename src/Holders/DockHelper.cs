using System;
using System.Drawing;

internal static class DockHelper
{
    internal static readonly Func<Color> iHy4DoklHbs = () => Color.White;

    internal static Color Kl346hY0AJi(Func<Color> call) => call();
}
