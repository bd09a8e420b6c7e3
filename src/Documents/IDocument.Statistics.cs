using System.Collections.Generic;

/// <summary>
/// The name the statistics use for a page of the native document's page list.
/// </summary>
internal static class PageListExtensions
{
}
