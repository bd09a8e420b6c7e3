using System;
using System.Globalization;
using System.Windows.Forms;

internal static class ErrorCode
{
    internal static readonly Func<object, string> Failed = target => ((Control)target).Text;
    internal static readonly Func<object, string> Ok = target => target.ToString();
    internal static readonly Func<object, string> Missing = target => ((CultureInfo)target).Name;
    internal static readonly Func<object, string> Timeout = target => ((Exception)target).Message;
    internal static readonly Func<object, string> Conflict = target => ((FileDialog)target).FileName;

    internal static string Invoke(object target, Func<object, string> call) => call(target);

    internal static string Kl346hY0AJi(object target, Func<object, string> call) => Invoke(target, call);
}
