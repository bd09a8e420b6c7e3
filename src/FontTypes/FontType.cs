namespace FontTypes
{
	/// <summary>
	/// The kind of font program a font wrapper reads.
	/// </summary>
	internal enum FontType
	{
		Simple,
		Type1,
		Type3,
		CidFont
	}
}
