using System.IO;
using System.Xml;

/// <summary>
/// Reads an XML document, such as an XMP packet, from a stream.
/// </summary>
internal static class XmlDocumentWrapper
{
    public static XmlDocument GetXmlDocument(Stream stream)
    {
        return new XmlParsing.XmlDocumentLoader().Load(stream);
    }
}
