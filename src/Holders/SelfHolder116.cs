using System;
using System.Windows.Forms;

namespace eBoe319lm3P1xcbsXGc
{
    internal static class SelfHolder116
    {
        internal static readonly Func<Form, DialogResult> Instance01 = form => form.ShowDialog();

        internal static DialogResult Kl346hY0AJi(Form form, Func<Form, DialogResult> call) => call(form);
    }
}
