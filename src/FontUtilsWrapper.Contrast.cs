using KeyModels;

/// <summary>
/// Font questions the checks ask; this part tells bold text for the contrast check.
/// </summary>
internal static partial class FontUtilsWrapper
{
	/// <summary>
	/// Bold when the font descriptor (a composite font's descendant's) sets ForceBold (flag bit
	/// 19) or a FontWeight of 700 or more.
	/// </summary>
	public static bool IsBold(FontProgramBase font)
	{
		var descriptor = font.Font.IsComposite() ? font.Font.GetDescendantFont()?.FontDescriptor : font.Font.FontDescriptor;
		if (descriptor == null)
			return false;
		var flags = descriptor.GetPdfObject().LookupNumber(CMapOperator.Flags);
		var weight = descriptor.GetPdfObject().LookupNumber(CMapOperator.FontWeight);
		return (flags != null && (flags.ToInt32() & 1 << 18) != 0) || (weight != null && weight.ToDouble() >= 700);
	}
}
