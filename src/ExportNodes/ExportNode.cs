/*
 * Base class for XML exporters. It keeps the source given at construction, which may be null, and
 * returns it from Source(). Subclasses build the element within whatever XmlDocument they are
 * handed.
 */
using System.Xml;
using XmlElementFactories;

namespace ExportNodes
{
    internal abstract class ExportNode<TSource> : IXmlElementFactory
    {
        // Protected fields
        protected readonly TSource sourceValue;

        // Abstract methods
        public abstract XmlElement CreateElement(XmlDocument document);

        // Constructor
        protected ExportNode(TSource source)
        {
			sourceValue = source;
		}

		// Properties
		public TSource Source()
		{
			return sourceValue;
        }
    }
}
