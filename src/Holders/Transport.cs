using System;
using System.Text.RegularExpressions;

internal static class Transport
{
    internal static readonly Func<string, string, bool> Truck = Regex.IsMatch;

    internal static readonly Func<string, string, bool> Bike = string.Equals;

    internal static bool Invoke(string input, string value, Func<string, string, bool> call) => call(input, value);

    internal static bool Kl346hY0AJi(string input, string value, Func<string, string, bool> call) => call(input, value);
}
