namespace ElementTypes
{
	internal partial class StructureElement
	{
		// The figure and formula alt-text checks' spellings of the alternate text.
		public string GetAltText() => GetAlternateText();
	}
}
