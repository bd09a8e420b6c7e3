using System;
using System.IO;

internal static class Pagination
{
    internal static readonly Func<MemoryStream, byte[]> First = stream => stream.ToArray();

    internal static byte[] Kl346hY0AJi(MemoryStream stream, Func<MemoryStream, byte[]> call) => call(stream);
}
