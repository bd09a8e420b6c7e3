using System;
using System.Collections;

internal static class StreamCompressor
{
    internal static readonly Func<object, IEnumerator> Instance = target => ((IEnumerable)target).GetEnumerator();

    internal static IEnumerator Invoke(object target, Func<object, IEnumerator> call) => call(target);
}
