using System;
using DevExpress.XtraTreeList.Nodes;

internal static class ValueAccessor
{
    internal static readonly Func<object, int, object> Instance = (target, column) => ((TreeListNode)target).GetValue(column);

    internal static object Invoke(object target, int column, Func<object, int, object> call) => call(target, column);
}
