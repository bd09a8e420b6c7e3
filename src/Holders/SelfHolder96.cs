using System;

internal static class SelfHolder96
{
    internal delegate string Call(ref int value, IFormatProvider provider);

    internal static readonly Call Instance01 = (ref int value, IFormatProvider provider) => value.ToString(provider);

    internal static string Invoke(ref int value, IFormatProvider provider, Call call) => call(ref value, provider);
}
