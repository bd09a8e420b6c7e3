/*
 * Gives the string's raw bytes, the same array GetBytes returns.
 */
namespace PdfStrings
{
	internal abstract partial class PdfNameObject
	{
		public byte[] RawValue() => GetBytes();
	}
}
