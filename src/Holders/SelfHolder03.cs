using System;

internal static class SelfHolder03
{
    internal static readonly Func<string, string, bool> Instance05 = (target, value) => target.StartsWith(value);

    internal static readonly Func<string, string, bool> Instance06 = (target, value) => target.EndsWith(value);

    internal static readonly Func<string, string, bool> Alternate = (target, value) => target.StartsWith(value);

    internal static readonly Func<string, string, bool> StartsWith = (target, value) => target.StartsWith(value);

    internal static bool Invoke(string target, string value, Func<string, string, bool> call) => call(target, value);
}
