using System;
using System.Globalization;

internal static class ArchiveReader
{
    internal static readonly Func<IFormatProvider> Instance = () => CultureInfo.InvariantCulture;

    internal static IFormatProvider Invoke(Func<IFormatProvider> call) => call();

    internal static IFormatProvider Kl346hY0AJi(Func<IFormatProvider> call) => call();
}
