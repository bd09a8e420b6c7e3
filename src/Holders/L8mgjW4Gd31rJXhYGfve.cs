using System;
using Microsoft.Web.WebView2.WinForms;

internal static class L8mgjW4Gd31rJXhYGfve
{
    internal static readonly Action<object, Uri> O034GqcdhFK = (target, uri) => ((WebView2)target).Source = uri;

    internal static void Kl346hY0AJi(object target, Uri uri, Action<object, Uri> call) => call(target, uri);
}
