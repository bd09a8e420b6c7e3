/*
 * Declares how an XmlDocument is read from a stream.
 */
using System.IO;
using System.Xml;

namespace XmlLoading
{
	internal interface IXmlDocumentLoader
	{
		XmlDocument Load(Stream stream);
	}
}
