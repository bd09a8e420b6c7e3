namespace ObjectTypes
{
	internal abstract partial class PdfObject
	{
		public bool vey4VWMqxVp() => IsComment();
	}
}
