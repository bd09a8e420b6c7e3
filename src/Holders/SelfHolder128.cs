using System;
using System.Reflection;

internal static class SelfHolder128
{
    internal static readonly Func<Assembly, AssemblyName> Instance01 = assembly => assembly.GetName();

    internal static AssemblyName Invoke(Assembly assembly, Func<Assembly, AssemblyName> call) => call(assembly);
}
