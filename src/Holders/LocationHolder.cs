using System;
using System.Reflection;

internal static class LocationHolder
{
    internal static readonly Func<string> Instance = () => Assembly.GetExecutingAssembly().Location;

    internal static string Invoke(Func<string> call) => call();
}
