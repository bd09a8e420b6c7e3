using System;

internal static class Severity
{
    internal static readonly Func<string, string, string> Extreme = (first, second) => string.Concat(first, second);

    internal static string Invoke(string first, string second, Func<string, string, string> call) => call(first, second);
}
