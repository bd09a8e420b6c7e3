using System;

internal static class ZoomSettings
{
    internal static readonly Func<string, char, int> Secondary = (target, value) => target.IndexOf(value);

    internal static readonly Func<string, char, int> Primary = (target, value) => target.LastIndexOf(value);

    internal static int Invoke(string target, char value, Func<string, char, int> call) => call(target, value);
}
