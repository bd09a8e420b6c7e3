using System;

internal static class NumericConvert
{
    internal static readonly Func<double, int> CtjCMK8Ayxb = value => (int)value;

    internal static int Kl346hY0AJi(double value, Func<double, int> call) => call(value);
}
