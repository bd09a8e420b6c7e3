using System;
using Microsoft.Web.WebView2.WinForms;

internal static class SelfHolder35
{
    internal static readonly Action<object, CoreWebView2CreationProperties> ruh4GilgrOS = (target, value) => ((WebView2)target).CreationProperties = value;

    internal static void Kl346hY0AJi(object target, CoreWebView2CreationProperties value, Action<object, CoreWebView2CreationProperties> call) => call(target, value);
}
