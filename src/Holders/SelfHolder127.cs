using System;

internal static class SelfHolder127
{
    internal static readonly Func<double, double> Instance03 = value => Math.Sqrt(value);

    internal static readonly Func<double, double> Instance06 = value => Math.Abs(value);

    internal static readonly Func<double, double> Instance10 = value => Math.Log10(value);

    internal static readonly Func<double, double> Instance11 = value => Math.Truncate(value);

    internal static double Invoke(double value, Func<double, double> call) => call(value);

    internal static double Kl346hY0AJi(double value, Func<double, double> call) => call(value);
}
