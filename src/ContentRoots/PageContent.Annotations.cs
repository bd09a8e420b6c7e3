using DictionaryTypes;
using ElementTypes;

namespace ContentRoots
{
	internal partial class PageContent
	{
		/// <summary>
		/// The element an annotation belongs to: the parent tree's entry under the annotation's
		/// StructParent, found in the tree; null when there is none.
		/// </summary>
		public StructureElement GetAnnotationElement(int? structParent)
		{
			if (structParent == null || ParentTree == null)
			{
				return null;
			}
			return Find(ParentTree.GetEntry(structParent.Value) as DictionaryObject);
		}
	}
}
