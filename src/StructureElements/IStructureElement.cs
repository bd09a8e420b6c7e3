namespace StructureElements
{
	/// <summary>
	/// A structure element as role resolution and table export read it.
	/// </summary>
	internal interface IStructureElement
	{
		string GetStructureType();

		string GetAlternateText();

		ElementTypes.ElementAttributes GetAnnotations();
	}
}
