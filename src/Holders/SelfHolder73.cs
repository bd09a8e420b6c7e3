using System;
using System.Threading;
using System.Windows.Forms;

namespace eBoe319lm3P1xcbsXGc
{
    internal static class SelfHolder73
    {
        internal static readonly Action<ThreadExceptionEventHandler> Instance01 = handler => Application.ThreadException += handler;

        internal static void Kl346hY0AJi(ThreadExceptionEventHandler handler, Action<ThreadExceptionEventHandler> call) => call(handler);
    }
}
