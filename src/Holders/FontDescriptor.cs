using System;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace AccessibilityReports
{
    internal static class FontDescriptor
    {
        internal static readonly Func<object, object> Secondary = target => ((TreeList)target).Nodes;

        internal static object Invoke(object target, Func<object, object> call) => call(target);
    }
}

namespace App.Documents.Views
{
    // The structure view's holder; a type of this name stands elsewhere.
    internal static class FontDescriptor
    {
        internal static readonly Func<object, object> Primary = target => ((TreeListNode)target).Nodes;

        internal static object Invoke(object target, Func<object, object> call) => call(target);
    }
}
