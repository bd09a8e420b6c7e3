using System;
using System.Globalization;

internal static class SelfHolder78
{
    internal static readonly Func<CultureInfo> Instance01 = () => CultureInfo.CurrentCulture;

    internal static CultureInfo Invoke(Func<CultureInfo> call) => call();
}
