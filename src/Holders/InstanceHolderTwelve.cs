internal static class InstanceHolderTwelve
{
    internal delegate bool Parser(string text, ref int value);

    internal static readonly Parser Instance = (string text, ref int value) => int.TryParse(text, out value);

    internal static bool Invoke(string text, ref int value, Parser call) => call(text, ref value);
}
