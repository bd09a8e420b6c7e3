using System;

internal static class Vault
{
    internal static readonly Func<string, char[], int> Store = (target, anyOf) => target.IndexOfAny(anyOf);

    internal static int Invoke(string target, char[] anyOf, Func<string, char[], int> call) => call(target, anyOf);
}
