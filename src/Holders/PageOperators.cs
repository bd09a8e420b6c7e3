using System;
using System.Globalization;
using System.Text.RegularExpressions;

internal static class PageOperators
{
    internal static readonly CultureInfo Fourteenth = CultureInfo.InvariantCulture;

    internal static string Invoke(object target, Func<object, string> call) => call(target);
}
