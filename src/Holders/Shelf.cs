using System;

internal static class Shelf
{
    internal static readonly Func<double, int, double> Top = (value, digits) => Math.Round(value, digits);

    internal static double Invoke(double value, int digits, Func<double, int, double> call) => call(value, digits);
}
