using System;
using System.Text;

internal static class ColorPalette
{
    internal static readonly Func<StringBuilder, int, StringBuilder> Highlight = (builder, value) => builder.Append(value);

    internal static StringBuilder Invoke(StringBuilder builder, int value, Func<StringBuilder, int, StringBuilder> call) => call(builder, value);
}
