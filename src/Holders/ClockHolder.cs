using System;

internal static class ClockHolder
{
    internal static readonly Func<DateTimeOffset> Instance = () => DateTimeOffset.Now;

    internal static DateTimeOffset Invoke(Func<DateTimeOffset> call) => call();
}
