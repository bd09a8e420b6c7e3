using CharacterCode = Text.CharacterCode;

namespace CidRanges
{
	/// <summary>
	/// One cidrange or cidchar entry of a CMap: the lowest and highest code and the CID of the
	/// lowest.
	/// </summary>
	internal sealed class CidRangeDefinition
	{
		private readonly CharacterCode low;

		private readonly CharacterCode high;

		private readonly ushort baseCid;

		public CidRangeDefinition(byte[] low, byte[] high, ushort baseCid)
		{
			this.low = new CharacterCode(low);
			this.high = new CharacterCode(high);
			this.baseCid = baseCid;
		}

		public CharacterCode GetLow() => low;

		public CharacterCode GetHigh() => high;

		public ushort BaseCid => baseCid;
	}
}
