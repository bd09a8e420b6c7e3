using System;
using DevExpress.XtraTreeList;

namespace App.Documents.Views
{
    // The structure view's holder; a type of this name stands elsewhere.
    internal static class PathBuilder
    {
        internal static readonly Action<object, BeforeExpandEventHandler> Instance = (target, handler) => ((TreeList)target).BeforeExpand += handler;

        internal static void Invoke(object target, BeforeExpandEventHandler handler, Action<object, BeforeExpandEventHandler> call) => call(target, handler);
    }
}
