using System;
using DevExpress.Utils;

internal static class SelfHolder123
{
    internal static readonly Action<object, int, string> Instance01 = (target, index, name) => ((DevExpress.Utils.Images)target).SetKeyName(index, name);

    internal static void Invoke(object target, int index, string name, Action<object, int, string> call) => call(target, index, name);
}
