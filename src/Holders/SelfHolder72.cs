using System;
using System.Threading;

internal static class SelfHolder72
{
    internal static readonly Action<object> Instance01 = target => Monitor.Exit(target);

    internal static void Kl346hY0AJi(object target, Action<object> call) => call(target);
}
