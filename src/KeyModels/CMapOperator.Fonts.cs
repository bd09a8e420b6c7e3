/*
 * Interns, through Get during type initialization, the font-related names, each field the single
 * shared instance for its text. A name read from a file with FromBytes that has the same text is
 * this very instance, so lookups by these fields compare by reference.
 */
namespace KeyModels
{
	internal sealed partial class CMapOperator
	{
		public static readonly CMapOperator BaseFont = Get("BaseFont");

		public static readonly CMapOperator FirstChar = Get("FirstChar");

		public static readonly CMapOperator LastChar = Get("LastChar");

		public static readonly CMapOperator Widths = Get("Widths");

		public static readonly CMapOperator ToUnicode = Get("ToUnicode");

		public static readonly CMapOperator FontBBox = Get("FontBBox");

		public static readonly CMapOperator MissingWidth = Get("MissingWidth");

		public static readonly CMapOperator Ascent = Get("Ascent");

		public static readonly CMapOperator Descent = Get("Descent");

		public static readonly CMapOperator DW = Get("DW");

		public static readonly CMapOperator Differences = Get("Differences");

		public static readonly CMapOperator BaseEncoding = Get("BaseEncoding");
	}
}
