using Document.Names;
using PdfIntegers;

namespace ObjectTypes
{
	internal abstract partial class PdfObject
	{
		public PdfInteger MItoX91k5Vr() => AsInteger();

		public NameObject uSForcei23Q() => AsName();
	}
}
