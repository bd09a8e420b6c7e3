using System;

internal static class InstanceHolderThree
{
    internal delegate string Formatter(ref DateTime value, string format);

    internal static readonly Formatter Instance = (ref DateTime value, string format) => value.ToString(format);

    internal static string Invoke(ref DateTime value, string format, Formatter call) => call(ref value, format);
}
