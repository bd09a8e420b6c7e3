/// <summary>
/// This part tells the character collection of a predefined CMap for the Type 0 font checks.
/// </summary>
internal static partial class FontUtilsWrapper
{
	public static CharacterCollection? GetRegistryOrdering(string cmapName) => PredefinedCMapRegistry.Lookup(cmapName);
}
