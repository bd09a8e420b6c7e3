using Document.Names;
using KeyModels;

/// <summary>
/// Font names that stand for one of the standard fonts: the TrueType names of the same faces.
/// </summary>
internal static class NameAliases
{
	/// <summary>
	/// The standard font a name stands for, or the name itself when it is no alias.
	/// </summary>
	public static NameObject ResolveAlias(this NameObject name)
	{
		switch (name.Name)
		{
			case "Arial": case "ArialMT": return new NameObject(CMapOperator.Helvetica);
			case "Arial,Bold": case "Arial-BoldMT": return new NameObject(CMapOperator.HelveticaBold);
			case "Arial,Italic": case "Arial-ItalicMT": return new NameObject(CMapOperator.HelveticaOblique);
			case "Arial,BoldItalic": case "Arial-BoldItalicMT": return new NameObject(CMapOperator.HelveticaBoldOblique);
			case "CourierNew": case "CourierNewPSMT": return new NameObject(CMapOperator.Courier);
			case "CourierNew,Bold": case "CourierNewPS-BoldMT": return new NameObject(CMapOperator.CourierBold);
			case "CourierNew,Italic": case "CourierNewPS-ItalicMT": return new NameObject(CMapOperator.CourierOblique);
			case "CourierNew,BoldItalic": case "CourierNewPS-BoldItalicMT": return new NameObject(CMapOperator.CourierBoldOblique);
			case "TimesNewRoman": case "TimesNewRomanPSMT": return new NameObject(CMapOperator.TimesRoman);
			case "TimesNewRoman,Bold": case "TimesNewRomanPS-BoldMT": return new NameObject(CMapOperator.TimesBold);
			case "TimesNewRoman,Italic": case "TimesNewRomanPS-ItalicMT": return new NameObject(CMapOperator.TimesItalic);
			case "TimesNewRoman,BoldItalic": case "TimesNewRomanPS-BoldItalicMT": return new NameObject(CMapOperator.TimesBoldItalic);
			default: return name;
		}
	}
}
