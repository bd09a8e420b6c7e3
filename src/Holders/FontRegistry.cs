using System;
using System.Text.RegularExpressions;

internal static class FontRegistry
{
    internal static readonly Func<string, string, Match> Regular = Regex.Match;

    internal static Match Invoke(string input, string pattern, Func<string, string, Match> call) => call(input, pattern);
}
