using System;
using System.Globalization;

internal static class CultureHolder
{
    internal static readonly Func<CultureInfo, object> Instance = culture => culture.NumberFormat;

    internal static object Invoke(CultureInfo culture, Func<CultureInfo, object> call) => call(culture);
}
