using System;
using System.IO;

internal static class SelfHolder19
{
    internal static readonly Func<Stream, long> Instance03 = stream => stream.Position;

    internal static long Kl346hY0AJi(Stream stream, Func<Stream, long> call) => call(stream);
}
