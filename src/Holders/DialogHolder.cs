using System;
using System.Windows.Forms;

internal static class DialogHolder
{
    internal static readonly Func<CommonDialog, IWin32Window, DialogResult> Instance = (dialog, owner) => dialog.ShowDialog(owner);

    internal static DialogResult Invoke(CommonDialog dialog, IWin32Window owner, Func<CommonDialog, IWin32Window, DialogResult> call) => call(dialog, owner);
}
