/*
 * Single-bit and bit-range operations on 8, 16, 32 and 64-bit unsigned values. Each method first
 * checks that the bit index lies inside the width of its type, and throws ArgumentException with a
 * message from ResourceKeys.StringLookup if it does not. It then applies a mask: a single shifted
 * one for most methods, or a shifted run of ones for the ClearBits methods. The Get methods return
 * a bool, while the set, clear and toggle methods return the changed value instead of altering
 * anything.
 */
using System;
using System.Runtime.CompilerServices;

namespace BitOperations
{
	static class BitHelper
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool GetBit8(byte value, int bit)
		{
			// An index of 8 or more would shift past the byte and always report false, so it is
			// rejected here instead, along with negative indexes.
			if (bit < 0 || bit > 7)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817144366));
			}
			// The byte is widened to int and the mask is at most 128, so testing for a positive
			// result works. Example: value 0b1010 with bit 3 gives 8 & 10 = 8, which is true.
			return (value & 1 << bit) > 0;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool GetBit32(uint value, int bit)
		{
			// C# masks an int shift count to its low five bits, so without this check bit 33 would
			// quietly act as bit 1.
			if (bit < 0 || bit > 31)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-(-1585741749)) ^ 1585765683));
			}
			// Example: value 0x80000000 with bit 31 gives a nonzero result, so it returns true.
			return (value & 1 << bit) != 0;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool GetBit64(ulong value, int bit)
		{
			if (bit < 0 || bit > 63)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469721704));
			}
			// The mask is built from 1ul so that bits 32 to 63 can be reached. An int 1 would have
			// its shift count taken modulo 32.
			return (value & 1ul << bit) != 0ul;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static bool GetBit16(ushort value, int bit)
		{
			if (bit < 0 || bit > 15)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(-342819732 ^ -342860054));
			}
			return (value & 1 << bit) > 0;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static byte ClearBit8(byte value, int bit)
		{
			if (bit < 0 || bit > 7)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-1345871030 - 697204467) ^ -2043050287));
			}
			// ~(1 << bit) is an int with every other bit set, so the AND keeps every bit of value
			// except the chosen one. The cast drops the upper bits again. Example: 0xFF with bit 0
			// gives 0xFE.
			return (byte)(value & ~(1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static uint ClearBit32(uint value, int bit)
		{
			if (bit < 0 || bit > 31)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-(836421526)) ^ -836396308));
			}
			return (value & ~(1u << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ulong ClearBit64(ulong value, int bit)
		{
			if (bit < 0 || bit > 63)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1185000910));
			}
			return (value & ~(1ul << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ushort ClearBit16(ushort value, int bit)
		{
			if (bit < 0 || bit > 15)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(-607174456 ^ -607133106));
			}
			return (ushort)(value & ~(1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static byte ClearBits8(byte value, int bit, int count)
		{
			if (bit < 0 || bit > 7)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(110110309 ^ -1002625248 ^ -1028807741));
			}
			// Math.Pow(2, count) - 1 gives count low ones, which are shifted up to start at bit.
			// Example: value 0xFF, bit 2, count 3 gives 7 << 2 = 0x1C, and 0xFF & ~0x1C = 0xE3.
			return (byte)(value & ~((byte)Math.Pow(2.0, count) - 1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static uint ClearBits32(uint value, int bit, int count)
		{
			if (bit < 0 || bit > 31)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(-616501782 ^ -2056144707 ^ 1580333009));
			}
			// This builds the same mask in uint. Example: bit 4 with count 4 clears bits 4 to 7,
			// so 0xFFFF becomes 0xFF0F.
			return (value & ~((uint)Math.Pow(2.0, count) - 1u << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ulong ClearBits64(ulong value, int bit, int count)
		{
			if (bit < 0 || bit > 63)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308718925));
			}
			return (value & ~((ulong)Math.Pow(2.0, count) - 1ul << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ushort ClearBits16(ushort value, int bit, int count)
		{
			if (bit < 0 || bit > 15)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(2035183658 ^ 2035208876));
			}
			return (ushort)(value & ~((ushort)Math.Pow(2.0, count) - 1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static byte SetBit8(byte value, int bit)
		{
			if (bit < 0 || bit > 7)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138925898));
			}
			// Example: value 0x01 with bit 7 gives 0x81. A bit that is already set stays set.
			return (byte)(value | (byte)(1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static uint SetBit32(uint value, int bit)
		{
			if (bit < 0 || bit > 31)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(1399948831 - 1091270228) ^ 308718925));
			}
			// 1u keeps the mask unsigned, so bit 31 sets the top bit of the uint.
			return (value | (1u << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ulong SetBit64(ulong value, int bit)
		{
			if (bit < 0 || bit > 63)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(~-1938878813 ^ 1938838490));
			}
			return (value | (1ul << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ushort SetBit16(ushort value, int bit)
		{
			if (bit < 0 || bit > 15)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-(1169597824)) ^ -1169557498));
			}
			return (ushort)(value | (ushort)(1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static byte ToggleBit8(byte value, int bit)
		{
			if (bit < 0 || bit > 7)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(unchecked(-(694742384)) ^ -694702058));
			}
			// XOR flips only the chosen bit, so applying the same toggle twice gives back the
			// starting value. Example: 0x0F with bit 0 gives 0x0E.
			return (byte)(value ^ (1 << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static uint ToggleBit32(uint value, int bit)
		{
			if (bit < 0 || bit > 31)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(-1824035525 ^ -1824010307));
			}
			return (value ^ (1u << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ulong ToggleBit64(ulong value, int bit)
		{
			if (bit < 0 || bit > 63)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(1946879252 >> 6 ^ 30445202));
			}
			return (value ^ (1ul << bit));
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ushort ToggleBit16(ushort value, int bit)
		{
			if (bit < 0 || bit > 15)
			{
				throw new System.ArgumentException(ResourceKeys.StringLookup.GetMessage(817103016 ^ 817144366));
			}
			return (ushort)(value ^ (ushort)(1 << bit));
		}
	}
}
