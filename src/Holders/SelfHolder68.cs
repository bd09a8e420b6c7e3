using System;
using DevExpress.XtraTreeList;

internal static class SelfHolder68
{
    internal static readonly Action<object, FocusedNodeChangedEventHandler> Instance01 = (target, handler) => ((TreeList)target).FocusedNodeChanged += handler;

    internal static void Invoke(object target, FocusedNodeChangedEventHandler handler, Action<object, FocusedNodeChangedEventHandler> call) => call(target, handler);
}
