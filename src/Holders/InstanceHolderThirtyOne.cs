using System;
using DevExpress.XtraTreeList.Columns;

internal static class InstanceHolderThirtyOne
{
    internal static readonly Func<object, object> Instance = target => ((TreeListColumn)target).OptionsColumn;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
