using System;
using DevExpress.XtraTreeList.Columns;

internal static class SelfHolder103
{
    internal static readonly Action<object, TreeListColumn[]> Instance01 = (target, columns) => ((TreeListColumnCollection)target).AddRange(columns);

    internal static void Invoke(object target, TreeListColumn[] columns, Action<object, TreeListColumn[]> call) => call(target, columns);
}
