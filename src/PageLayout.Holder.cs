using System;

/// <summary>
/// PageLayout is also the name of a holder the structure view calls: its static members stand
/// here, beside the class of that name.
/// </summary>
internal partial class PageLayout
{
    internal static readonly Func<string, string, string, string> Primary = (text, oldValue, newValue) => text.Replace(oldValue, newValue);

    internal static string Invoke(string text, string oldValue, string newValue, Func<string, string, string, string> call) => call(text, oldValue, newValue);
}
