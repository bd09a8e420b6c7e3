using System;
using DevExpress.XtraTreeList.Nodes;

internal static class InstanceHolderThirtySix
{
    internal static readonly Func<object, int, object> Instance = (target, index) => ((TreeListNodes)target)[index];

    internal static object Invoke(object target, int index, Func<object, int, object> call) => call(target, index);
}
