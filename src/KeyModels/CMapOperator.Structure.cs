namespace KeyModels
{
	/// <summary>
	/// The names the structure view reads: a destination dictionary's D entry, and the two names
	/// of a marked-content property list it shows.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static CMapOperator Default => D;

		public static CMapOperator PrimaryKey => Type;

		public static CMapOperator SecondaryKey => Subtype;
	}
}
