using System;
using System.Threading;

internal static class InstanceHolderTwentyTwo
{
    internal static readonly Func<Thread> Instance = () => Thread.CurrentThread;

    internal static Thread Invoke(Func<Thread> call) => call();

    internal static Thread Kl346hY0AJi(Func<Thread> call) => Invoke(call);
}
