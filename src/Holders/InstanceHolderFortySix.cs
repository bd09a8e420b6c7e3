using System;
using System.Reflection;

internal static class InstanceHolderFortySix
{
    internal static readonly Func<AssemblyName, Version> Instance = name => name.Version;

    internal static Version Invoke(AssemblyName name, Func<AssemblyName, Version> call) => call(name);
}
