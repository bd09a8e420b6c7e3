namespace CffDictionaries
{
	/// <summary>
	/// The entries of a CFF font's Top and Private DICTs, by their operator: one-byte operators
	/// as they are, two-byte ones (12 x) as 1200 + x.
	/// </summary>
	internal enum DictKey
	{
		Version = 0,
		Notice = 1,
		FullName = 2,
		FamilyName = 3,
		Weight = 4,
		FontBBox = 5,
		BlueValues = 6,
		UniqueId = 13,
		Encoding = 16,
		CharStringsOffset = 17,
		PrivateSize = 18,
		SubrOffset = 19,
		DefaultWidth = 20,
		NominalWidth = 21,
		Trademark = 1200,
		IsFixedPitch = 1201,
		ItalicAngle = 1202,
		UnderlinePosition = 1203,
		UnderlineThickness = 1204,
		PaintType = 1205,
		FontType = 1206,
		FontMatrix = 1207,
		BlueShift = 1210,
		ForceBold = 1214,
		SyntheticBase = 1220,
		Ros = 1230,
		CidFontVersion = 1231,
		FontIndex = 1236,
		FontName = 1238,
		Metrics = 2000,
		OverlinePosition = 2001,
		CharsetName = 2002,
		EncodingName = 2003,
		CharStringOffsets = 2004
	}
}
