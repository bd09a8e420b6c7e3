namespace KeyModels
{
	/// <summary>
	/// The name the link check reads from a link's action.
	/// </summary>
	internal sealed partial class CMapOperator
	{
		public static CMapOperator URI => Get("URI");
	}
}
