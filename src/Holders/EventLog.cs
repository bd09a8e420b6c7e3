using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

internal static class EventLog
{
    internal static readonly Func<object, TreeListNode> Information = e => ((BeforeExpandEventArgs)e).Node;

    internal static readonly Func<object, TreeListNode> Warning = target => ((TreeList)target).FocusedNode;

    internal static TreeListNode Invoke(object target, Func<object, TreeListNode> call) => call(target);
}
