namespace CMapParsing
{
	internal partial class CMapReader
	{
		/// <summary>
		/// Where the parse is: before begincmap, or between begincmap and endcmap.
		/// </summary>
		[System.Flags]
		private enum ParseFlags
		{
			BeforeCMap = 1,
			InCMap = 2
		}
	}
}
