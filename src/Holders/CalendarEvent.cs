using System;

internal static class CalendarEvent
{
    internal static readonly Action<object, int> Winter = (target, value) => ((UriBuilder)target).Port = value;

    internal static readonly Action<object, int> Thanksgiving = (target, value) => ((System.Globalization.NumberFormatInfo)target).NumberDecimalDigits = value;

    internal static void Invoke(object target, int value, Action<object, int> call) => call(target, value);
}
