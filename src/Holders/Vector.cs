using System;

internal static class Vector
{
    internal static readonly Func<int, int, int> Unit = Math.Max;

    internal static int Invoke(int first, int second, Func<int, int, int> call) => call(first, second);
}
