namespace KeyModels
{
	/// <summary>
	/// The names the structure view reads: a destination dictionary's D entry, the two names of a
	/// marked-content property list it shows, and the attribute names.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static CMapOperator Default => D;

		public static CMapOperator PrimaryKey => Type;

		public static CMapOperator SecondaryKey => Subtype;

		public static CMapOperator TextAlign => Get("TextAlign");

		public static CMapOperator BlockAlign => Get("BlockAlign");

		public static CMapOperator InlineAlign => Get("InlineAlign");

		public static CMapOperator RubyAlign => Get("RubyAlign");

		public static CMapOperator RubyPosition => Get("RubyPosition");

		public static CMapOperator Padding => Get("Padding");

		public static CMapOperator ListNumbering => Get("ListNumbering");

		public static CMapOperator Role => Get("Role");

		public static CMapOperator Checked => Get("Checked");

		public static CMapOperator Desc => Get("Desc");

		public static CMapOperator Summary => Get("Summary");
	}
}
