/*
 * A parent node of the structure tree: its kids, its document and whether it is a leaf.
 */
namespace PageTreeNodes
{
	internal interface IPageNode
	{
		StructureTree.IStructElementList Kids { get; }

		PageDocument.IDocument Document { get; set; }

		bool IsLeaf();
	}
}
