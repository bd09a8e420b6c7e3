using Document.Names;
using eLTaY1oo0Glqk0UdwIxr;

namespace ObjectTypes
{
	internal abstract partial class PdfObject
	{
		public PdfInteger MItoX91k5Vr() => AsInteger();

		public NameObject uSForcei23Q() => AsName();
	}
}
