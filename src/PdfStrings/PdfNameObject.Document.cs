namespace PdfStrings
{
	internal abstract partial class PdfNameObject
	{
		/// <summary>
		/// Replaces the bytes of the string.
		/// </summary>
		public void SetData(byte[] data)
		{
			Data = data;
		}
	}
}
