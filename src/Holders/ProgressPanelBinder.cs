using System;
using System.Drawing;
using Microsoft.Web.WebView2.WinForms;
using DevExpress.Utils;

internal static class ProgressPanelBinder
{
    internal static readonly Action<object, Color> MgY4GL5Kh8x = (target, color) => ((WebView2)target).DefaultBackgroundColor = color;

    internal static void Kl346hY0AJi(object target, Color color, Action<object, Color> call) => call(target, color);

    internal static readonly Action<object, Color> Instance = (target, color) => ((AppearanceObject)target).BackColor = color;

    internal static void Invoke(object target, Color color, Action<object, Color> call) => call(target, color);
}
