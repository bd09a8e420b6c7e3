/*
 * A writable set of address parts; ToString needs no code of its own, as every object already has
 * one.
 */
namespace Uris
{
    internal interface IUriParts
    {
        string Password { get; set; }
        string UserName { get; set; }
        string Host { get; set; }
        int Port { get; set; }
        string Scheme { get; set; }
        string Fragment { get; set; }
        string Query { get; set; }
        string Path { get; set; }
        string ToString();
    }
}
