using System;
using System.IO;

namespace ContentStreamReading
{
    internal static class XrefTable
    {
        internal static readonly Func<Stream, int> First = stream => stream.ReadByte();

        internal static int Kl346hY0AJi(Stream stream, Func<Stream, int> call) => call(stream);
    }

    internal static class SelfHolder19
    {
        internal static readonly Func<Stream, long> Instance03 = stream => stream.Position;

        internal static long Kl346hY0AJi(Stream stream, Func<Stream, long> call) => call(stream);
    }

    internal static class Pagination
    {
        internal static readonly Func<MemoryStream, byte[]> First = stream => stream.ToArray();

        internal static byte[] Kl346hY0AJi(MemoryStream stream, Func<MemoryStream, byte[]> call) => call(stream);
    }

    internal static class ChecksumWriter
    {
        internal static readonly Action<Stream, byte> Instance = (stream, value) => stream.WriteByte(value);

        internal static void Kl346hY0AJi(Stream stream, byte value, Action<Stream, byte> call) => call(stream, value);
    }

    internal static class StreamRewinder
    {
        internal static readonly Func<Stream, long, SeekOrigin, long> byLC3vX4n02 = (stream, offset, origin) => stream.Seek(offset, origin);

        internal static long Kl346hY0AJi(Stream stream, long offset, SeekOrigin origin, Func<Stream, long, SeekOrigin, long> call) => call(stream, offset, origin);
    }
}
