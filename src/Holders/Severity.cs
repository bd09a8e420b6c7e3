using System;
using System.IO;

internal static class Severity
{
    internal static readonly Func<string, string, string> Extreme = (first, second) => string.Concat(first, second);

    internal static readonly Func<string, string, string> Medium = (first, second) => Path.Combine(first, second);

    internal static readonly Func<string, string, string> Low = (first, second) => string.Concat(first, second);

    internal static string Invoke(string first, string second, Func<string, string, string> call) => call(first, second);

    internal static string Kl346hY0AJi(string first, string second, Func<string, string, string> call) => Invoke(first, second, call);
}
