using System;
using System.Windows.Forms;

internal static class FileLocator
{
    internal static readonly Func<object, object> Root = target => ((TabControl)target).TabPages;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
