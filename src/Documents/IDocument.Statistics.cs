using System.Collections.Generic;

/// <summary>
/// The name the statistics use for a page of the native document's page list.
/// </summary>
internal static class PageListExtensions
{
    public static KeyTypes.KeyValue jN2E1Vwoe9(this IList<KeyTypes.KeyValue> pages, int index) => pages[index];
}
