using System;
using System.Windows.Forms;

internal static class InstanceHolderEleven
{
    internal static readonly Action<object, PaintEventHandler> Instance = (target, handler) => ((Control)target).Paint += handler;

    internal static void Invoke(object target, PaintEventHandler handler, Action<object, PaintEventHandler> call) => call(target, handler);
}
