using System;

internal static class StringSlicer
{
    internal static readonly Func<string, int, int, string> Primary = (target, startIndex, length) => target.Substring(startIndex, length);

    internal static readonly Func<string, int, int, string> Secondary = (target, startIndex, length) => target.Substring(startIndex, length);

    internal static string Invoke(string target, int startIndex, int length, Func<string, int, int, string> call) => call(target, startIndex, length);
}
