using System;
using System.IO;

internal static class SelfHolder19
{
    internal static readonly Func<Stream, long> Instance03 = stream => stream.Position;
}
