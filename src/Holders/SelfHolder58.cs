using System;

internal static class SelfHolder58
{
    internal static readonly Action<object> Instance12 = target => ((System.IO.Stream)target).Flush();

    internal static readonly Action<object> Instance09 = target => ((IDisposable)target).Dispose();

    internal static void Invoke(object target, Action<object> call) => call(target);

    internal static void Kl346hY0AJi(object target, Action<object> call) => call(target);
}
