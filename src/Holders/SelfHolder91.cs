using System;
using DevExpress.Utils;

internal static class SelfHolder91
{
    internal static readonly Func<object, object> Instance01 = target => ((ImageCollection)target).Images;

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
