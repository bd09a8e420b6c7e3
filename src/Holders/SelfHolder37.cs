using System;

internal static class SelfHolder37
{
    internal static readonly Func<long, long> Instance01 = value => Math.Abs(value);

    internal static long Kl346hY0AJi(long value, Func<long, long> call) => call(value);
}
