using System;
using System.IO;

internal static class StringIndexing
{
    internal static readonly Func<string, string> First = Path.GetPathRoot;

    internal static readonly Func<string, string> Second = Path.GetFileName;

    internal static readonly Func<string, string> Third = Uri.UnescapeDataString;

    internal static readonly Func<string, string> Fourth = Uri.EscapeDataString;

    internal static readonly Func<string, string> Primary = Path.GetFileNameWithoutExtension;

    internal static readonly Func<string, string> Secondary = Path.GetDirectoryName;

    internal static string Invoke(string target, Func<string, string> call) => call(target);
}
