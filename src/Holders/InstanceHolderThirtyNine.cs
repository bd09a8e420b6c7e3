using System;
using System.Windows.Forms;

internal static class InstanceHolderThirtyNine
{
    internal static readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Instance = (owner, text, caption, buttons, icon) => MessageBox.Show(owner, text, caption, buttons, icon);

    internal static DialogResult Kl346hY0AJi(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> call) => call(owner, text, caption, buttons, icon);
}
