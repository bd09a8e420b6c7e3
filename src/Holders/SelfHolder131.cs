using System;
using System.Text;

internal static class SelfHolder131
{
    internal static readonly Func<Encoding, string, byte[]> Instance02 = (encoding, text) => encoding.GetBytes(text);

    internal static byte[] Invoke(Encoding encoding, string text, Func<Encoding, string, byte[]> call) => call(encoding, text);
}
