using System;
using System.Windows.Forms;

internal static class MouseDownBinder
{
    internal static readonly Action<object, MouseEventHandler> Instance = (target, handler) => ((Control)target).MouseDown += handler;

    internal static void Invoke(object target, MouseEventHandler handler, Action<object, MouseEventHandler> call) => call(target, handler);
}
