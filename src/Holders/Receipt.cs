using System;
using System.Windows.Forms;

namespace eBoe319lm3P1xcbsXGc
{
    internal static class Receipt
    {
        internal static readonly Action<Form> Printed = Application.Run;

        internal static void Kl346hY0AJi(Form form, Action<Form> call) => call(form);
    }
}
