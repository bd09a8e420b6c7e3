using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;

internal static class SelfHolder114
{
    internal static readonly Action<object, BorderStyles> Instance01 = (target, style) => ((PanelControl)target).BorderStyle = style;

    internal static readonly Action<object, BorderStyles> Instance03 = (target, style) => ((TreeList)target).BorderStyle = style;

    internal static void Invoke(object target, BorderStyles style, Action<object, BorderStyles> call) => call(target, style);
}
