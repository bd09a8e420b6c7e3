using System;
using Microsoft.Web.WebView2.WinForms;

internal static class NodeStateSetter
{
    internal static readonly Action<object, bool> Rgf4GIrineo = (target, value) => ((WebView2)target).AllowExternalDrop = value;

    internal static void Kl346hY0AJi(object target, bool value, Action<object, bool> call) => call(target, value);
}
