using System;
using System.Windows.Forms;

internal static class ColorSpaceInfo
{
    internal static readonly Action<object, KeyEventHandler> Primary = (target, handler) => ((Control)target).KeyDown += handler;

    internal static void Invoke(object target, KeyEventHandler handler, Action<object, KeyEventHandler> call) => call(target, handler);
}
