using System.Xml;

namespace j2ySpZ43LisKdZc8qcoO
{
    /// <summary>
    /// Makes one XML element of the export document.
    /// </summary>
    internal interface IXmlElementFactory
    {
        XmlElement CreateElement(XmlDocument document);
    }
}
