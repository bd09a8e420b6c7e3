namespace KeyModels
{
	/// <summary>
	/// The font descriptor entry the contrast check reads to tell bold text.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static CMapOperator FontWeight => Get("FontWeight");
	}
}
