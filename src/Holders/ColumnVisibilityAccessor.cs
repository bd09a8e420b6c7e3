using System;
using DevExpress.XtraTreeList;

internal static class ColumnVisibilityAccessor
{
    internal static readonly Func<object, object> Instance = target => ((TreeList)target).OptionsSelection;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
