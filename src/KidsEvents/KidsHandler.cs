namespace KidsEvents
{
	/// <summary>
	/// Raised with the kids list that changed.
	/// </summary>
	internal delegate void KidsHandler(StructureTree.IStructElementList kids);
}
