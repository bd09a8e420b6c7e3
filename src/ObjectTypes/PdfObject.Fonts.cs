using ArrayTypes;
using CharacterCodes;
using Document.Names;

namespace ObjectTypes
{
	internal abstract partial class PdfObject
	{
		/// <summary>
		/// The number this object is, or null when it is another kind of object.
		/// </summary>
		public CharacterCodeValue AsCharCode() => GetTarget() as CharacterCodeValue;

		public CharacterCodeValue ToNumber() => AsNumber();

		public CharacterCodeValue As_f64() => AsNumber();

		public double ToDouble() => AsNumber().ToDouble();

		public NameObject GetName() => AsName();

		public NameObject ToName() => AsName();

		public WidthArray GetArray() => AsArray();

		/// <summary>
		/// Comments carry no value, so readers skip them.
		/// </summary>
		public bool IsIgnorable() => IsComment();
	}
}
