namespace ElementTypes
{
	internal partial class StructureElement
	{
		// The role-map check names the element by its own structure type (S) in its message.
		public string kV84L1Fs3bO() => GetStructureType();
	}
}
