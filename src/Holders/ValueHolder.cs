using System;
using System.Globalization;
using System.Threading;

internal static class ValueHolder
{
    internal static readonly Func<Thread, CultureInfo> Instance = thread => thread.CurrentUICulture;

    internal static CultureInfo Invoke(Thread thread, Func<Thread, CultureInfo> call) => call(thread);
}
