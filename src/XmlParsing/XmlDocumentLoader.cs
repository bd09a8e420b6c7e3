/*
 * Parses a stream into an XmlDocument with XmlResolver set to null, so external DTDs and entities
 * are not fetched.
 */
using System.IO;
using System.Xml;
using XmlLoading;

namespace XmlParsing;

internal class XmlDocumentLoader : IXmlDocumentLoader
{
	public XmlDocument Load(Stream stream)
	{
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(stream);
		return xmlDocument;
	}
}
