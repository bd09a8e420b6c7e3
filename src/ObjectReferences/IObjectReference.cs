/*
 * Describes an object that exposes its element collection, its StructParents value, and lookups of
 * content by index, by content item reference and by marked-content ID.
 */
namespace ObjectReferences
{
	internal interface IObjectReference
	{
		ObjectKinds.ElementCollection GetObject();

		int? StructParents { get; set; }

		ContentNodes.IContentNode GetObjectAt(int index);

		ContentNodes.IContentNode GetObjectByRef(RefModels.ContentItemReference reference);

		void SetStructParents(int? value);

		PageItems.PageItem FindById(int mcid);

		ContentNodes.IContentNode FindItem(RefModels.ContentItemReference reference);

		ElementChildren.ElementChild WrapMCID(int mcid);

		void RemoveMCID(int? mcid);
	}
}
