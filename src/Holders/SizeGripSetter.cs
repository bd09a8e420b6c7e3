using System;
using System.Windows.Forms;

internal static class SizeGripSetter
{
    internal static readonly Action<object, SizeGripStyle> Instance = (target, style) => ((Form)target).SizeGripStyle = style;

    internal static void Invoke(object target, SizeGripStyle style, Action<object, SizeGripStyle> call) => call(target, style);
}
