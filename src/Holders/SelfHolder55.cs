using System;
using Microsoft.Web.WebView2.WinForms;

internal static class SelfHolder55
{
    internal static readonly Action<object, double> Instance03 = (target, value) => ((WebView2)target).ZoomFactor = value;

    internal static void Kl346hY0AJi(object target, double value, Action<object, double> call) => call(target, value);
}
