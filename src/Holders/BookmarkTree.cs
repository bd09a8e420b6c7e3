using System;
using Microsoft.Win32;

namespace eBoe319lm3P1xcbsXGc
{
    internal static class BookmarkTree
    {
        internal static readonly Func<string, string, object, object> Instance = Registry.GetValue;

        internal static object Kl346hY0AJi(string keyName, string valueName, object defaultValue, Func<string, string, object, object> call) => call(keyName, valueName, defaultValue);
    }
}
