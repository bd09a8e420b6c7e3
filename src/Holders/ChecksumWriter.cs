using System;
using System.IO;

internal static class ChecksumWriter
{
    internal static readonly Action<Stream, byte> Instance = (stream, value) => stream.WriteByte(value);

    internal static void Kl346hY0AJi(Stream stream, byte value, Action<Stream, byte> call) => call(stream, value);
}
