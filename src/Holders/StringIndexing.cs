using System;
using System.IO;

internal static class StringIndexing
{
    internal static readonly Func<string, string> First = Path.GetPathRoot;

    internal static readonly Func<string, string> Second = Path.GetFileName;

    internal static readonly Func<string, string> Third = Uri.UnescapeDataString;

    internal static readonly Func<string, string> Fourth = Uri.EscapeDataString;

    internal static string Invoke(string target, Func<string, string> call) => call(target);
}
