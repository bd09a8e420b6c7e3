namespace ElementTypes
{
	internal partial class StructureElement
	{
		/// <summary>
		/// The tag name, as the structure view shows and compares it.
		/// </summary>
		public string ReadPageNumber() => GetStructureType();
	}
}
