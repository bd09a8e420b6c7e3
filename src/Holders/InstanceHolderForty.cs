using System;
using System.ComponentModel;

internal static class InstanceHolderForty
{
    internal static readonly Action<ComponentResourceManager, object, string> Instance = (resources, target, name) => resources.ApplyResources(target, name);

    internal static void Kl346hY0AJi(ComponentResourceManager resources, object target, string name, Action<ComponentResourceManager, object, string> call) => call(resources, target, name);

    internal static void Invoke(ComponentResourceManager resources, object target, string name, Action<ComponentResourceManager, object, string> call) => call(resources, target, name);
}
