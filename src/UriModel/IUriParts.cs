namespace UriModel
{
    /// <summary>
    /// The parts of an address as read from it; the normalizer copies them into a writable
    /// Uris.IUriParts.
    /// </summary>
    internal interface IUriParts
    {
        string Password { get; }
        string UserName { get; }
        string Host { get; }
        int Port { get; }
        string Scheme { get; }
        string Fragment { get; }
        string Query { get; }
        string Path { get; }
    }
}
