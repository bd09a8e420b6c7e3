namespace Iso8601 {
    /// <summary>
    /// The outcome of reading one optional two-digit date component.
    /// </summary>
    internal enum ComponentResult {
        None,
        Invalid,
        Valid
    }
}
