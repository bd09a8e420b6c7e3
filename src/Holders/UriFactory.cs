using System;

internal static class UriFactory
{
    internal delegate bool Factory(string text, UriKind kind, ref Uri result);

    internal static readonly Factory TryCreate = (string text, UriKind kind, ref Uri result) => Uri.TryCreate(text, kind, out result);

    internal static bool Invoke(string text, UriKind kind, ref Uri result, Factory call) => call(text, kind, ref result);
}
