using System;
using System.Windows.Forms;

internal static class ErrorNoticeHolder
{
    internal static readonly Func<string, string, DialogResult> Instance = (text, caption) => MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

    internal static DialogResult Invoke(string text, string caption, Func<string, string, DialogResult> call) => call(text, caption);
}
