using System;

internal static class IXAs4X4GwX9GA9mkPkAJ
{
    internal static readonly Func<Uri, Uri, bool> B2R4GNBfnRP = (first, second) => first == second;

    internal static bool Kl346hY0AJi(Uri first, Uri second, Func<Uri, Uri, bool> call) => call(first, second);
}
