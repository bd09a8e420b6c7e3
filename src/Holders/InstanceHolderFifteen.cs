using System;

internal static class InstanceHolderFifteen
{
    internal static readonly Func<string, char[], string[]> Instance = (target, separator) => target.Split(separator);

    internal static string[] Invoke(string target, char[] separator, Func<string, char[], string[]> call) => call(target, separator);
}
