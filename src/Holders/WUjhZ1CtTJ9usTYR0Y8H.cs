using System;

internal static class WUjhZ1CtTJ9usTYR0Y8H
{
    internal static readonly Func<double, bool> kNACtyrtOZs = value => double.IsNaN(value);

    internal static readonly Func<double, bool> cZdCtFEBq4G = value => double.IsInfinity(value);

    internal static bool Kl346hY0AJi(double value, Func<double, bool> call) => call(value);
}
