using System.Text;
using ObjectTypes;

namespace PdfStrings
{
	/// <summary>
	/// Base of the literal and hexadecimal strings: both hold raw bytes and differ only in how
	/// they are written.
	/// </summary>
	internal abstract partial class PdfNameObject : PdfObject
	{
		private byte[] data;

		public byte[] Data
		{
			get
			{
				return data;
			}
			set
			{
				data = value;
			}
		}

		public string ASCIIString => Encoding.ASCII.GetString(data);

		public byte[] GetBytes() => data;

		public override bool IsString() => true;
	}
}
