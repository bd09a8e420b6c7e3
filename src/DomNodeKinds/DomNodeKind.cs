/*
 * Tells apart document, node list, attribute collection, attribute and other nodes.
 */
namespace DomNodeKinds
{
	internal enum DomNodeKind
	{
		Document,
		NodeList,
		AttributeCollection,
		Attribut,
		Node
	}
}
