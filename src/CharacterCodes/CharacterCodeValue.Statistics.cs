namespace CharacterCodes
{
	internal abstract partial class CharacterCodeValue
	{
		public int lgx4VK0CsuU() => ToInt32();
	}
}
