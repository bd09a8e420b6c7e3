using System;
using System.Globalization;
using System.Text.RegularExpressions;

internal static class PageOperators
{
    internal static readonly Func<object, string> First = target => ((UriBuilder)target).Fragment;

    internal static readonly Func<object, string> Second = target => ((UriBuilder)target).Query;

    internal static readonly Func<object, string> Third = target => ((UriBuilder)target).Path;

    internal static readonly Func<object, string> Fourth = target => target.ToString();

    internal static readonly Func<object, string> Fifth = target => ((Match)target).Value;

    internal static readonly Func<object, string> Sixth = target => ((string)target).Trim();

    internal static readonly Func<object, string> Ninth = target => ((string)target).ToLowerInvariant();

    internal static readonly CultureInfo Fourteenth = CultureInfo.InvariantCulture;

    internal static string Invoke(object target, Func<object, string> call) => call(target);
}
