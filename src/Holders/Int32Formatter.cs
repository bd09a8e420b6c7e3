internal static class Int32Formatter
{
    internal delegate string Call(ref int value);

    internal static readonly Call Instance = (ref int value) => value.ToString(System.Globalization.CultureInfo.InvariantCulture);

    internal static string Invoke(ref int value, Call call) => call(ref value);
}
