using CharacterCode = Text.CharacterCode;

namespace UnicodeMappings
{
	/// <summary>
	/// One bfchar or bfrange entry of a CMap: codes from low to high map to UTF-16BE text, either
	/// one destination that grows by one for each code after low, or one destination per code.
	/// </summary>
	internal sealed class UnicodeMapping
	{
		private readonly CharacterCode low;

		private readonly CharacterCode high;

		private readonly byte[] destination;

		private readonly byte[][] destinations;

		public UnicodeMapping(byte[] low, byte[] high, byte[] destination)
		{
			this.low = new CharacterCode(low);
			this.high = new CharacterCode(high);
			this.destination = destination;
		}

		public UnicodeMapping(byte[] low, byte[] high, byte[][] destinations)
		{
			this.low = new CharacterCode(low);
			this.high = new CharacterCode(high);
			this.destinations = destinations;
		}

		/// <summary>
		/// Maps a code of this range to its text; a code of another length or outside the range
		/// gives false.
		/// </summary>
		public bool TryMap(CharacterCode code, out CharacterCode unicode)
		{
			unicode = null;
			if (code.Length != low.Length || code.Decimal < low.Decimal || code.Decimal > high.Decimal)
			{
				return false;
			}
			uint offset = code.Decimal - low.Decimal;
			if (destinations != null)
			{
				if (offset >= destinations.Length)
				{
					return false;
				}
				unicode = new CharacterCode(destinations[offset]);
				return true;
			}
			unicode = new CharacterCode(Increment(destination, offset));
			return true;
		}

		/// <summary>
		/// Maps text back to the code of this range that gives it.
		/// </summary>
		public bool TryMapToCode(CharacterCode unicode, out CharacterCode code)
		{
			code = null;
			if (destinations != null)
			{
				for (int index = 0; index < destinations.Length; index++)
				{
					if (unicode.Equals(new CharacterCode(destinations[index])))
					{
						code = new CharacterCode(low.Decimal + (uint)index, low.Length);
						return true;
					}
				}
				return false;
			}
			if (unicode.Length != destination.Length || unicode.Length > 4)
			{
				return false;
			}
			uint first = new CharacterCode(destination).Decimal;
			if (unicode.Decimal < first || unicode.Decimal - first > high.Decimal - low.Decimal)
			{
				return false;
			}
			code = new CharacterCode(low.Decimal + (unicode.Decimal - first), low.Length);
			return true;
		}

		/// <summary>
		/// Adds the offset to the last bytes of the destination, carrying towards the first.
		/// </summary>
		private static byte[] Increment(byte[] bytes, uint offset)
		{
			byte[] result = (byte[])bytes.Clone();
			for (int index = result.Length - 1; index >= 0 && offset != 0; index--)
			{
				uint sum = result[index] + offset;
				result[index] = (byte)sum;
				offset = sum >> 8;
			}
			return result;
		}
	}
}
