using System;
using System.Diagnostics;

internal static class InstanceHolderSixteen
{
    internal static readonly Func<string, Process> Instance = Process.Start;

    internal static Process Invoke(string fileName, Func<string, Process> call) => call(fileName);
}
