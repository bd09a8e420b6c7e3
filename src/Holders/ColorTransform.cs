using System;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

internal static class ColorTransform
{
    internal static readonly Func<string, string, CoreWebView2EnvironmentOptions, Task<CoreWebView2Environment>> Instance = (browserFolder, userDataFolder, options) => CoreWebView2Environment.CreateAsync(browserFolder, userDataFolder, options);

    internal static Task<CoreWebView2Environment> Kl346hY0AJi(string browserFolder, string userDataFolder, CoreWebView2EnvironmentOptions options, Func<string, string, CoreWebView2EnvironmentOptions, Task<CoreWebView2Environment>> call) => call(browserFolder, userDataFolder, options);
}
