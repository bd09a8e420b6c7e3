using System;
using System.Windows.Forms;

internal static class SelfHolder76
{
    internal static readonly Action<object, TabPage[]> Instance01 = (target, pages) => ((TabControl.TabPageCollection)target).AddRange(pages);

    internal static void Invoke(object target, TabPage[] pages, Action<object, TabPage[]> call) => call(target, pages);
}
