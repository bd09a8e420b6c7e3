using System;

internal static class MessageFormatter
{
    internal static readonly Func<string, object, string> b9MClhIeVPH = (format, argument) => string.Format(format, argument);

    internal static readonly Func<string, object, string> Instance = (format, argument) => string.Format(format, argument);

    internal static string Kl346hY0AJi(string format, object argument, Func<string, object, string> call) => call(format, argument);

    internal static string Invoke(string format, object argument, Func<string, object, string> call) => call(format, argument);
}
