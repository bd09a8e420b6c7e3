using System;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

internal static class InstanceHolderNine
{
    internal static readonly Action<object, EventHandler<CoreWebView2InitializationCompletedEventArgs>> Instance = (target, handler) => ((WebView2)target).CoreWebView2InitializationCompleted += handler;

    internal static void Kl346hY0AJi(object target, EventHandler<CoreWebView2InitializationCompletedEventArgs> handler, Action<object, EventHandler<CoreWebView2InitializationCompletedEventArgs>> call) => call(target, handler);
}
