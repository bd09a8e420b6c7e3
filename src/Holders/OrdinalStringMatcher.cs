using System;

internal static class OrdinalStringMatcher
{
    internal static readonly Func<string, string, StringComparison, bool> Default = string.Equals;

    internal static bool Invoke(string a, string b, StringComparison comparison, Func<string, string, StringComparison, bool> call) => call(a, b, comparison);

    internal static bool Match(string a, string b, StringComparison comparison, Func<string, string, StringComparison, bool> call) => call(a, b, comparison);
}
