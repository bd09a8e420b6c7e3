using System;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

internal static class Wallpaper
{
    internal static readonly Action<object, EventHandler<CoreWebView2WebMessageReceivedEventArgs>> Tiled = (target, handler) => ((WebView2)target).WebMessageReceived += handler;

    internal static void Kl346hY0AJi(object target, EventHandler<CoreWebView2WebMessageReceivedEventArgs> handler, Action<object, EventHandler<CoreWebView2WebMessageReceivedEventArgs>> call) => call(target, handler);
}
