namespace LengthTypes
{
	/// <summary>
	/// The value of a field's MaxLen as IBoundedLength holds it; nothing reads its members.
	/// </summary>
	internal class LengthValue
	{
	}
}
