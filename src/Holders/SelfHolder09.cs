using System;

internal static class SelfHolder09
{
    internal static readonly Func<string, string, string, string> Instance02 = (first, second, third) => string.Concat(first, second, third);

    internal static string Format(string first, string second, string third, Func<string, string, string, string> call) => call(first, second, third);

    internal static string Kl346hY0AJi(string first, string second, string third, Func<string, string, string, string> call) => call(first, second, third);

    internal static string Invoke(string first, string second, string third, Func<string, string, string, string> call) => call(first, second, third);
}
