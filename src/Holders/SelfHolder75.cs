using System;

internal static class SelfHolder75
{
    internal static readonly Action<byte[], int, int> Instance01 = (bytes, index, length) => Array.Reverse(bytes, index, length);

    internal static void Invoke(byte[] bytes, int index, int length, Action<byte[], int, int> call) => call(bytes, index, length);
}
