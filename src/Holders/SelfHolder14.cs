using System;
using DevExpress.XtraTreeList.Nodes;

internal static class SelfHolder14
{
    internal static readonly Func<object, object> Instance07 = target => ((Array)target).Clone();

    internal static readonly Func<object, object> Instance05 = target => ((ICloneable)target).Clone();

    internal static object Invoke(object target, Func<object, object> call) => call(target);

    internal static readonly Func<object, object> Instance01 = target => ((TreeListNode)target).Tag;

    internal static readonly Func<object, object> Instance02 = target => ((System.Collections.IEnumerator)target).Current;
}
