using System;
using DevExpress.XtraTreeList;

internal static class ImportContext
{
    internal static readonly Action<object, DrawFocusRectStyle> Instance = (target, style) => ((TreeListOptionsView)target).FocusRectStyle = style;

    internal static void Invoke(object target, DrawFocusRectStyle style, Action<object, DrawFocusRectStyle> call) => call(target, style);
}
