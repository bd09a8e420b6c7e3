using System;

internal static class Direction
{
    internal static readonly Func<double, double, double> West = (x, y) => Math.Pow(x, y);

    internal static double Invoke(double x, double y, Func<double, double, double> call) => call(x, y);

    internal static double Kl346hY0AJi(double x, double y, Func<double, double, double> call) => call(x, y);
}
