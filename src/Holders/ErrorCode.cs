using System;
using System.Globalization;
using System.Windows.Forms;

internal static class ErrorCode
{
    internal static readonly Func<object, string> Failed = target => ((Control)target).Text;
    internal static readonly Func<object, string> Ok = target => target.ToString();
    internal static readonly Func<object, string> Missing = target => ((CultureInfo)target).Name;
    internal static readonly Func<object, string> Invalid = target => ((string)target).Trim();
    internal static readonly Func<object, string> Timeout = target => ((Exception)target).Message;
    internal static readonly Func<object, string> Conflict = target => ((FileDialog)target).FileName;
    internal static readonly Func<object, string> Full = target => ((Uri)target).Scheme;
    internal static readonly Func<object, string> Exhausted = target => ((Uri)target).UserInfo;
    internal static readonly Func<object, string> Unavailable = target => ((Uri)target).Host;
    internal static readonly Func<object, string> Expired = target => ((Uri)target).AbsolutePath;
    internal static readonly Func<object, string> Cancelled = target => ((Uri)target).Query;
    internal static readonly Func<object, string> Duplicate = target => ((Uri)target).Fragment;
    internal static readonly Func<object, string> Locked = target => ((Uri)target).Authority;
    internal static readonly Func<object, string> Unknown = target => ((UriBuilder)target).Password;
    internal static readonly Func<object, string> Pending2 = target => ((UriBuilder)target).UserName;
    internal static readonly Func<object, string> Retry = target => ((UriBuilder)target).Host;
    internal static readonly Func<object, string> Success = target => ((UriBuilder)target).Scheme;

    internal static string Invoke(object target, Func<object, string> call) => call(target);

    internal static string Kl346hY0AJi(object target, Func<object, string> call) => Invoke(target, call);
}
