using System;

internal static class SelfHolder22
{
    internal static readonly Action<object, string> Instance03 = (target, value) => ((UriBuilder)target).Password = value;

    internal static readonly Action<object, string> Instance04 = (target, value) => ((UriBuilder)target).UserName = value;

    internal static readonly Action<object, string> Instance05 = (target, value) => ((UriBuilder)target).Host = value;

    internal static readonly Action<object, string> Instance06 = (target, value) => ((UriBuilder)target).Scheme = value;

    internal static readonly Action<object, string> Instance07 = (target, value) => ((UriBuilder)target).Fragment = value;

    internal static readonly Action<object, string> Instance08 = (target, value) => ((UriBuilder)target).Query = value;

    internal static readonly Action<object, string> Instance09 = (target, value) => ((UriBuilder)target).Path = value;

    internal static void Invoke(object target, string value, Action<object, string> call) => call(target, value);
}
