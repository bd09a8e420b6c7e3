using System;
using DevExpress.XtraTreeList;

internal static class FocusedViewAccessor
{
    internal static readonly Func<object, object> Instance = target => ((TreeList)target).OptionsView;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
