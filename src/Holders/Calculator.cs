using System;
using System.ComponentModel;

internal static class Calculator
{
    internal static readonly Action<object, DoWorkEventHandler> Display = (target, handler) => ((BackgroundWorker)target).DoWork += handler;

    internal static void Invoke(object target, DoWorkEventHandler handler, Action<object, DoWorkEventHandler> call) => call(target, handler);
}
