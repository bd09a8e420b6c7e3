namespace CharacterCodes
{
	internal abstract partial class CharacterCodeValue
	{
		/// <summary>
		/// Every int form comes from GetIntValue, whatever the subclass.
		/// </summary>
		public int GetCharCode() => ToInt32();

		public int GetCode() => ToInt32();

		public static explicit operator int(CharacterCodeValue value) => value.ToInt32();
	}
}
