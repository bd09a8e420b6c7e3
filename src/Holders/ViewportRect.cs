using System;
using System.Windows.Forms;

internal static class ViewportRect
{
    internal static readonly Action<object, AccessibleRole> Clip = (target, role) => ((Control)target).AccessibleRole = role;

    internal static void Invoke(object target, AccessibleRole role, Action<object, AccessibleRole> call) => call(target, role);
}
