using System;
using System.Windows.Forms;

internal static class CountryCode
{
    internal static readonly Action<object, string> Us = (target, value) => ((Control)target).Name = value;

    internal static readonly Action<object, string> Uk = (target, value) => ((Control)target).Name = value;

    internal static void Kl346hY0AJi(object target, string value, Action<object, string> call) => call(target, value);
}
