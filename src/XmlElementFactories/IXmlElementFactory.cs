using System.Xml;

namespace XmlElementFactories
{
    /// <summary>
    /// Makes one XML element of the export document.
    /// </summary>
    internal interface IXmlElementFactory
    {
        XmlElement CreateElement(XmlDocument document);
    }
}
