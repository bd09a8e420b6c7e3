using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;

internal static class SelfHolder118
{
    internal static readonly Func<object, bool> Instance01 = target => ((Control)target).InvokeRequired;

    internal static readonly Func<object, bool> Instance16 = target => ((System.Collections.IEnumerator)target).MoveNext();

    internal static readonly Func<object, bool> Instance17 = target => ((Match)target).Success;

    internal static readonly Func<object, bool> Instance18 = target => ((Uri)target).IsAbsoluteUri;

    internal static bool Invoke(object target, Func<object, bool> call) => call(target);

    internal static bool Kl346hY0AJi(object target, Func<object, bool> call) => Invoke(target, call);

    internal static readonly Func<object, bool> Instance02 = target => ((System.Collections.IEnumerator)target).MoveNext();

    internal static readonly Func<object, bool> Instance05 = target => ((BackgroundWorker)target).IsBusy;
}
