using System;

internal static class DateSource
{
    internal static readonly Func<DateTime> Instance = () => DateTime.Now;

    internal static DateTime Invoke(Func<DateTime> call) => call();
}
