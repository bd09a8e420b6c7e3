using System;
using System.Windows.Forms;

internal static class SelfHolder18
{
    internal static readonly Action<object, EventHandler> Instance02 = (target, handler) => ((Control)target).Resize += handler;

    internal static void Invoke(object target, EventHandler handler, Action<object, EventHandler> call) => call(target, handler);
}
