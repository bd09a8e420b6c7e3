using System;
using DevExpress.XtraTreeList;

namespace AccessibilityReports
{
    internal static class FontDescriptor
    {
        internal static readonly Func<object, object> Secondary = target => ((TreeList)target).Nodes;

        internal static object Invoke(object target, Func<object, object> call) => call(target);
    }
}
