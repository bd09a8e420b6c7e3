using System;
using System.Windows.Forms;

internal static class NoticeHolder
{
    internal static readonly Func<string, DialogResult> Instance = MessageBox.Show;

    internal static DialogResult Invoke(string text, Func<string, DialogResult> call) => call(text);
}
