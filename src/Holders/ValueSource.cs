using System;
using System.Drawing;

internal static class ValueSource
{
    internal static readonly Func<Color> Default = () => Color.Transparent;

    internal static Color Invoke(Func<Color> call) => call();
}
