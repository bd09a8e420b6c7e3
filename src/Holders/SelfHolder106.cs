using System;
using System.ComponentModel;

internal static class SelfHolder106
{
    internal static readonly Func<ComponentResourceManager, string, object> Instance01 = (resources, name) => resources.GetObject(name);

    internal static object Invoke(ComponentResourceManager resources, string name, Func<ComponentResourceManager, string, object> call) => call(resources, name);
}
