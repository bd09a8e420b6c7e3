using System;

internal static class SelfHolder59
{
    internal static readonly Func<string, int, string> Instance02 = (target, startIndex) => target.Substring(startIndex);

    internal static readonly Func<string, int, string> Instance = (target, startIndex) => target.Substring(startIndex);

    internal static string Invoke(string target, int startIndex, Func<string, int, string> call) => call(target, startIndex);
}
