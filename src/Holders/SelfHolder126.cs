using System;
using System.Globalization;
using System.Resources;

internal static class SelfHolder126
{
    internal static readonly Func<ResourceManager, string, CultureInfo, string> Instance01 = (manager, name, culture) => manager.GetString(name, culture);

    internal static string GetResourceString(ResourceManager manager, string name, CultureInfo culture, Func<ResourceManager, string, CultureInfo, string> call) => call(manager, name, culture);
}
