using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

internal static class SelfHolder108
{
    internal static readonly Func<object, CoreWebView2Environment, Task> Instance01 = (target, environment) => ((WebView2)target).EnsureCoreWebView2Async(environment);

    internal static Task Kl346hY0AJi(object target, CoreWebView2Environment environment, Func<object, CoreWebView2Environment, Task> call) => call(target, environment);
}
