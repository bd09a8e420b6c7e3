using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraWaitForm;

internal static class CalendarEvent
{
    internal static readonly Action<object, int> Winter = (target, value) => ((UriBuilder)target).Port = value;

    internal static readonly Action<object, int> Thanksgiving = (target, value) => ((System.Globalization.NumberFormatInfo)target).NumberDecimalDigits = value;

    internal static void Invoke(object target, int value, Action<object, int> call) => call(target, value);

    internal static readonly Action<object, int> Saturday = (target, value) => ((SplitContainerControl)target).SplitterPosition = value;

    internal static readonly Action<object, int> NewYear = (target, value) => ((TreeList)target).TreeLevelWidth = value;

    internal static readonly Action<object, int> Friday = (target, value) => ((ProgressPanel)target).ImageHorzOffset = value;
}
