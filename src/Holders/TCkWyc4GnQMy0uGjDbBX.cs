using System;
using System.Threading;
using Microsoft.Web.WebView2.Core;

internal static class TCkWyc4GnQMy0uGjDbBX
{
    internal static readonly Func<object, Exception> FOH4A40I9PZ = args => ((ThreadExceptionEventArgs)args).Exception;

    internal static readonly Func<object, Exception> O5d4GSiCKDG = args => ((CoreWebView2InitializationCompletedEventArgs)args).InitializationException;

    internal static Exception Kl346hY0AJi(object args, Func<object, Exception> call) => call(args);
}
