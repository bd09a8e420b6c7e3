using System;

internal static class SelfHolder102
{
    internal static readonly Func<string, string, int> Instance01 = (target, value) => target.IndexOf(value);

    internal static readonly Func<string, string, int> Instance02 = (target, value) => target.IndexOf(value, StringComparison.Ordinal);

    internal static int Invoke(string target, string value, Func<string, string, int> call) => call(target, value);
}
