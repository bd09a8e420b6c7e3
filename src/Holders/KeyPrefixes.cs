using System;
using System.Text;

internal static class KeyPrefixes
{
    internal static readonly Func<Encoding> First = () => Encoding.ASCII;

    internal static readonly Func<Encoding> Third = () => Encoding.BigEndianUnicode;

    internal static Encoding Invoke(Func<Encoding> call) => call();
}
