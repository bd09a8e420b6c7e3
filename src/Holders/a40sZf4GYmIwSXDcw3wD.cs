using System;
using System.Windows.Forms;

namespace eBoe319lm3P1xcbsXGc
{
    internal static class a40sZf4GYmIwSXDcw3wD
    {
        internal static readonly Action<bool> C5X4GeAE4Rl = Application.SetCompatibleTextRenderingDefault;

        internal static void Kl346hY0AJi(bool value, Action<bool> call) => call(value);
    }
}
