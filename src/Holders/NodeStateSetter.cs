using System;
using Microsoft.Web.WebView2.WinForms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

internal static class NodeStateSetter
{
    internal static readonly Action<object, bool> Rgf4GIrineo = (target, value) => ((WebView2)target).AllowExternalDrop = value;

    internal static void Kl346hY0AJi(object target, bool value, Action<object, bool> call) => call(target, value);

    internal static readonly Action<object, bool> Option01 = (target, value) => ((TreeListOptionsBehavior)target).Editable = value;

    internal static readonly Action<object, bool> Option02 = (target, value) => ((TreeListOptionsCustomization)target).AllowColumnMoving = value;

    internal static readonly Action<object, bool> Option03 = (target, value) => ((TreeListOptionsCustomization)target).AllowFilter = value;

    internal static readonly Action<object, bool> Option04 = (target, value) => ((TreeListOptionsCustomization)target).AllowQuickHideColumns = value;

    internal static readonly Action<object, bool> Option05 = (target, value) => ((TreeListOptionsView)target).ShowIndicator = value;

    internal static readonly Action<object, bool> Option06 = (target, value) => ((TreeListOptionsView)target).ShowVertLines = value;

    internal static readonly Action<object, bool> Option07 = (target, value) => ((TreeListOptionsColumn)target).AllowEdit = value;

    internal static readonly Action<object, bool> SetExpanded = (target, value) => ((TreeListNode)target).Expanded = value;

    internal static void Invoke(object target, bool value, Action<object, bool> call) => call(target, value);
}
