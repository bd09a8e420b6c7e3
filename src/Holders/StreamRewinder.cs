using System;
using System.IO;

internal static class StreamRewinder
{
    internal static readonly Func<Stream, long, SeekOrigin, long> byLC3vX4n02 = (stream, offset, origin) => stream.Seek(offset, origin);

    internal static long Kl346hY0AJi(Stream stream, long offset, SeekOrigin origin, Func<Stream, long, SeekOrigin, long> call) => call(stream, offset, origin);
}
