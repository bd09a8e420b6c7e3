using System;
using DevExpress.XtraTreeList;

internal static class ReaderSettings
{
    internal static readonly Action<object, object[], int> Instance = (target, row, parentId) => ((TreeList)target).AppendNode(row, parentId);

    internal static void Invoke(object target, object[] row, int parentId, Action<object, object[], int> call) => call(target, row, parentId);
}
