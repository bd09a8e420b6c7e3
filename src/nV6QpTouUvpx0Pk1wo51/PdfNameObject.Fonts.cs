namespace nV6QpTouUvpx0Pk1wo51
{
	internal abstract partial class PdfNameObject
	{
		public byte[] RawValue() => GetBytes();
	}
}
