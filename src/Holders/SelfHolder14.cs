using System;

internal static class SelfHolder14
{
    internal static readonly Func<object, object> Instance07 = target => ((Array)target).Clone();

    internal static readonly Func<object, object> Instance05 = target => ((ICloneable)target).Clone();

    internal static object Invoke(object target, Func<object, object> call) => call(target);
}
