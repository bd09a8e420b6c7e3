using System;

internal static class FontCache
{
    internal static readonly Func<IFormatProvider, string, object, object, string> Instance = string.Format;

    internal static string Kl346hY0AJi(IFormatProvider provider, string format, object arg0, object arg1, Func<IFormatProvider, string, object, object, string> call) => call(provider, format, arg0, arg1);
}
