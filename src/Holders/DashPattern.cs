using System;
using DevExpress.XtraTreeList;

internal static class DashPattern
{
    internal static readonly Func<object, object> Instance = target => ((TreeList)target).OptionsBehavior;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
