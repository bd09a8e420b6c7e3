using System;
using DevExpress.XtraTab;

internal static class SelfHolder26
{
    internal static readonly Action<object, object> Instance01 = (target, page) => ((XtraTabControl)target).SelectedTabPage = (XtraTabPage)page;

    internal static void Invoke(object target, object page, Action<object, object> call) => call(target, page);
}
