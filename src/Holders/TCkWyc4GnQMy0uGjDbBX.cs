using System;
using System.Threading;

internal static class TCkWyc4GnQMy0uGjDbBX
{
    internal static readonly Func<object, Exception> FOH4A40I9PZ = args => ((ThreadExceptionEventArgs)args).Exception;

    internal static Exception Kl346hY0AJi(object args, Func<object, Exception> call) => call(args);
}
