using System;
using System.IO;

namespace ContentStreamReading
{
    internal static class XrefTable
    {
        internal static readonly Func<Stream, int> First = stream => stream.ReadByte();

        internal static int Kl346hY0AJi(Stream stream, Func<Stream, int> call) => call(stream);
    }
}
