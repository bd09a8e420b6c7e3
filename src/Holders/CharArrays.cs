using System;
using System.IO;

internal static class CharArrays
{
    internal static readonly Func<char[]> First = Path.GetInvalidFileNameChars;

    internal static readonly Func<char[]> Second = Path.GetInvalidPathChars;

    internal static char[] Invoke(Func<char[]> call) => call();
}
