using System;
using DevExpress.XtraTreeList;

internal static class SelfHolder49
{
    internal static readonly Func<object, object> Instance01 = target => ((TreeList)target).OptionsCustomization;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
