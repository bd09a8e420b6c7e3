using System;
using System.Text;

internal static class SelfHolder20
{
    internal static readonly Func<Encoding, byte[], string> Instance02 = (encoding, bytes) => encoding.GetString(bytes);

    internal static string Invoke(Encoding encoding, byte[] bytes, Func<Encoding, byte[], string> call) => call(encoding, bytes);
}
