using Document.Names;
using KeyModels;

namespace FilterNames
{
	/// <summary>
	/// The name of a stream filter, as a FilterEntry holds it.
	/// </summary>
	internal class FilterName : NameObject
	{
		/// <summary>
		/// The Crypt filter, which decrypts the data itself instead of the stream.
		/// </summary>
		public static readonly FilterName Crypt = new FilterName(CMapOperator.Crypt);

		public FilterName(CMapOperator symbol) : base(symbol)
		{
		}
	}
}
