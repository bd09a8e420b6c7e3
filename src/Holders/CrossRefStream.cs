using System;
using Microsoft.Win32;

internal static class CrossRefStream
{
    internal static readonly Action<string, string, object> Instance = Registry.SetValue;

    internal static void Kl346hY0AJi(string keyName, string valueName, object value, Action<string, string, object> call) => call(keyName, valueName, value);
}
