using System;

namespace Text
{
	/// <summary>
	/// A character code of one to four bytes, as a string of a font's encoding or a CMap holds
	/// it; Decimal reads the bytes most significant first. Codes are equal when their bytes are.
	/// </summary>
	internal sealed class CharacterCode : IEquatable<CharacterCode>
	{
		private readonly byte[] bytes;

		public CharacterCode(byte[] bytes) : this(bytes, 0, bytes.Length)
		{
		}

		public CharacterCode(byte[] bytes, int offset, int length)
		{
			this.bytes = new byte[length];
			Buffer.BlockCopy(bytes, offset, this.bytes, 0, length);
		}

		/// <summary>
		/// The code of value written in length bytes, for example 0x0102 in 2 bytes as 01 02.
		/// </summary>
		public CharacterCode(uint value, int length)
		{
			bytes = new byte[length];
			for (int index = length - 1; index >= 0; index--)
			{
				bytes[index] = (byte)value;
				value >>= 8;
			}
		}

		/// <summary>
		/// A UTF-16 code unit as two bytes, high byte first.
		/// </summary>
		public CharacterCode(char value) : this(value, 2)
		{
		}

		public uint Decimal
		{
			get
			{
				uint value = 0;
				foreach (byte b in bytes)
				{
					value = (value << 8) | b;
				}
				return value;
			}
		}

		public int Length => bytes.Length;

		public byte[] GetBytes() => bytes;

		public byte[] GetFormattedBytes() => GetBytes();

		public bool Equals(CharacterCode other)
		{
			if (other == null || other.bytes.Length != bytes.Length)
			{
				return false;
			}
			for (int index = 0; index < bytes.Length; index++)
			{
				if (bytes[index] != other.bytes[index])
				{
					return false;
				}
			}
			return true;
		}

		public override bool Equals(object obj) => Equals(obj as CharacterCode);

		public override int GetHashCode() => (int)Decimal ^ (bytes.Length << 28);

		public override string ToString() => BitConverter.ToString(bytes).Replace("-", string.Empty);
	}
}
