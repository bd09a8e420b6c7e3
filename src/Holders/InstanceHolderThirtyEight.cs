using System;

internal static class InstanceHolderThirtyEight
{
    internal static readonly Func<string, bool> Delta = string.IsNullOrEmpty;

    internal static readonly Func<string, bool> Alpha = string.IsNullOrEmpty;

    internal static readonly Func<string, bool> Beta = string.IsNullOrWhiteSpace;

    internal static readonly Func<string, bool> Epsilon = string.IsNullOrWhiteSpace;

    internal static bool Invoke(string target, Func<string, bool> call) => call(target);

    internal static bool Kl346hY0AJi(string target, Func<string, bool> call) => Invoke(target, call);
}
