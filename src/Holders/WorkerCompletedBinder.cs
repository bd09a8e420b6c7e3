using System;
using System.ComponentModel;

internal static class WorkerCompletedBinder
{
    internal static readonly Action<object, RunWorkerCompletedEventHandler> Instance = (target, handler) => ((BackgroundWorker)target).RunWorkerCompleted += handler;

    internal static void Invoke(object target, RunWorkerCompletedEventHandler handler, Action<object, RunWorkerCompletedEventHandler> call) => call(target, handler);
}
