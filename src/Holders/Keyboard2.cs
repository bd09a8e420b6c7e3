using System;
using DevExpress.XtraEditors;

internal static class Keyboard2
{
    internal static readonly Func<object, SplitGroupPanel> Layout = target => ((SplitContainerControl)target).Panel1;

    internal static readonly Func<object, SplitGroupPanel> Mapping = target => ((SplitContainerControl)target).Panel2;

    internal static SplitGroupPanel Invoke(object target, Func<object, SplitGroupPanel> call) => call(target);
}
