using System;
using System.Text;

internal static class Appender
{
    internal static readonly Func<StringBuilder, string, StringBuilder> Instance = (builder, value) => builder.Append(value);

    internal static readonly Func<StringBuilder, string, StringBuilder> Default = (builder, value) => builder.Append(value);

    internal static StringBuilder Invoke(StringBuilder builder, string value, Func<StringBuilder, string, StringBuilder> call) => call(builder, value);
}
