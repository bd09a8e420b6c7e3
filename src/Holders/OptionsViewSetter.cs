using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

internal static class OptionsViewSetter
{
    internal static readonly Action<object, bool> Option01 = (target, value) => ((TreeListOptionsSelection)target).EnableAppearanceFocusedRow = value;

    internal static readonly Action<object, bool> Option02 = (target, value) => ((TreeListOptionsView)target).ShowColumns = value;

    internal static readonly Action<object, bool> Option03 = (target, value) => ((TreeListOptionsView)target).ShowHorzLines = value;

    internal static readonly Action<object, bool> Option04 = (target, value) => ((TreeListOptionsColumn)target).ReadOnly = value;

    internal static readonly Action<object, bool> Option05 = (target, value) => ((Control)target).TabStop = value;

    internal static readonly Action<object, bool> Option06 = (target, value) => ((DevExpress.XtraWaitForm.ProgressPanel)target).ShowDescription = value;

    internal static readonly Action<object, bool> Option07 = (target, value) => ((Control)target).Visible = value;

    internal static readonly Action<object, bool> Option08 = (target, value) => ((TreeListOptionsView)target).ShowHorzLines = value;

    internal static void Invoke(object target, bool value, Action<object, bool> call) => call(target, value);
}
