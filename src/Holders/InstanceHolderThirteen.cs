using System;
using DevExpress.XtraEditors;

internal static class InstanceHolderThirteen
{
    internal static readonly Func<object, object> Instance = target => ((XtraForm)target).IconOptions;

    internal static object Kl346hY0AJi(object target, Func<object, object> call) => call(target);

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
