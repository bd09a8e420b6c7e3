using System;
using System.ComponentModel;
using DevExpress.XtraTreeList;

internal static class SelfHolder32
{
    internal static readonly Action<object, object> Instance02 = (target, value) => ((TreeList)target).StateImageList = value;

    internal static readonly Action<object, object> Instance03 = (target, value) => ((BackgroundWorker)target).RunWorkerAsync(value);

    internal static void Invoke(object target, object value, Action<object, object> call) => call(target, value);
}
