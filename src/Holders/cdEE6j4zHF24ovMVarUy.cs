using System;
using System.Globalization;
using System.Threading;

internal static class cdEE6j4zHF24ovMVarUy
{
    internal static readonly Func<Thread, CultureInfo> sPh4zZDKQVg = thread => thread.CurrentCulture;

    internal static CultureInfo Kl346hY0AJi(Thread thread, Func<Thread, CultureInfo> call) => call(thread);
}
