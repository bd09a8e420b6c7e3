using System;

internal static class InstanceHolderFour
{
    internal static readonly Func<string, string[], string> Instance = string.Join;

    internal static string Invoke(string separator, string[] values, Func<string, string[], string> call) => call(separator, values);
}
