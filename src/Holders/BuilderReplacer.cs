using System;
using System.Text;

internal static class BuilderReplacer
{
    internal static readonly Func<StringBuilder, string, string, StringBuilder> Replace = (builder, oldValue, newValue) => builder.Replace(oldValue, newValue);

    internal static StringBuilder Invoke(StringBuilder builder, string oldValue, string newValue, Func<StringBuilder, string, string, StringBuilder> call) => call(builder, oldValue, newValue);
}
