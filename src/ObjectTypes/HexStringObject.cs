/*
 * Writes a hexadecimal string byte by byte, splitting each byte into its high and low four bits
 * and using each half to index a digit table.
 */
using ContentWriting;
using ObjectVisitors;
using PdfStrings;

namespace ObjectTypes
{
	/// <summary>
	/// Hexadecimal PDF string, written as two upper-case hex digits per byte between angle
	/// brackets.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("({ASCIIString})")]
	internal class HexStringObject : PdfNameObject
	{
		public HexStringObject(byte[] data)
		{
			Data = data;
		}

		public override bool IsHexString() => true;

		public override bool IsSimpleValue() => true;

		public override bool IsTextual() => true;

		/// <summary>
		/// Copies the byte array, so later changes to one object's bytes do not show in the other.
		/// </summary>
		public override PdfObject Clone() => new HexStringObject((byte[])Data.Clone());

		public override void Write(IContentWriter writer)
		{
			writer.WriteByte(60);
			foreach (byte b in Data)
			{
				// For example, 0x3A gives 3 from b >> 4 and 10, written as A, from b & 15. Empty
				// data writes just the two brackets.
				writer.WriteByte((byte)"0123456789ABCDEF"[b >> 4]);
				writer.WriteByte((byte)"0123456789ABCDEF"[b & 15]);
			}
			writer.WriteByte(62);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
