using System;
using System.Reflection;

internal static class SelfHolder17
{
    internal static readonly Func<Assembly> Instance01 = Assembly.GetExecutingAssembly;

    internal static Assembly Invoke(Func<Assembly> call) => call();
}
