using System;
using System.IO;

internal static class SelfHolder62
{
    internal static readonly Func<string, FileStream> Instance01 = File.OpenRead;

    internal static FileStream Invoke(string path, Func<string, FileStream> call) => call(path);
}
