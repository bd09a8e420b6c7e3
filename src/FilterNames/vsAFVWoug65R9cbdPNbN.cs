using Document.Names;
using KeyModels;

namespace FilterNames
{
	/// <summary>
	/// The name of a stream filter, as a FilterEntry holds it.
	/// </summary>
	internal class vsAFVWoug65R9cbdPNbN : NameObject
	{
		/// <summary>
		/// The Crypt filter, which decrypts the data itself instead of the stream.
		/// </summary>
		public static readonly vsAFVWoug65R9cbdPNbN Af2ousLF7U2 = new vsAFVWoug65R9cbdPNbN(CMapOperator.Crypt);

		public vsAFVWoug65R9cbdPNbN(CMapOperator symbol) : base(symbol)
		{
		}
	}
}
