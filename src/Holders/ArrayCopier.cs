using System;

internal static class ArrayCopier
{
    internal static readonly Action<Array, Array, int> Instance = (source, destination, index) => source.CopyTo(destination, index);

    internal static void Invoke(Array source, Array destination, int index, Action<Array, Array, int> call) => call(source, destination, index);
}
