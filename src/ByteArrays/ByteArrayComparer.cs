/*
 * Compares byte arrays by content and hashes them the same way, so they can serve as keys through
 * EqualityComparer. Equals and ArraysEqual settle the null, length and empty cases first.
 * CompareRange then checks the bounds and pins both arrays, handing raw pointers to CompareMemory.
 * CompareMemory compares eight bytes at a time and finishes byte by byte.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace ByteArrays
{
	class ByteArrayComparer : System.Collections.Generic.EqualityComparer<byte[]>
    {
        public static bool ArraysEqual(byte[] first,byte[] second)
		{
            if (first == null && second == null)
			{
				return true;
			}
			if (first == null || second == null)
			{
				return false;
			}
			if (first.Length != second.Length)
			{
				return false;
			}
			// Equal-length empty arrays return here, before they reach the pinning code.
			if (first.Length == 0 && second.Length == 0)
			{
				return true;
			}
			return CompareRange(first, 0, second, 0, first.Length);
		}

        private static bool CompareRange(byte[] first, int firstOffset, byte[] second, int secondOffset, int length)
		{
			// This throws when fewer than length bytes follow an offset, so the pointer reads
			// below stay inside both arrays.
			if (first.Length - firstOffset < length)
			{
				throw new System.ArgumentOutOfRangeException();
			}
			if (second.Length - secondOffset < length)
			{
				throw new System.ArgumentOutOfRangeException();
			}
			unsafe
			{
				// fixed pins both arrays so the garbage collector cannot move them while the raw
				// pointers are in use.
				fixed (byte *firstPtr = first, secondPtr = second)
				{
					return CompareMemory(firstPtr + firstOffset, secondPtr + secondOffset, length);
				}
			}
		}

        private unsafe static bool CompareMemory(byte *first, byte *second, int length)
        {
			byte *end = first + length;
			byte *blockEnd = end - 32;
			// Each pass compares four 8-byte words, and the loop runs only while more than 32
			// bytes remain. For length 40 it makes one pass and the byte loop covers the last 8. A
			// length of exactly 32 is compared wholly by the byte loop.
			while (first < blockEnd)
			{
				if (*(long *)first != *(long *)second)
				{
					return false;
				}
				if (*(long *)(first + 8) != *(long *)(second + 8))
				{
					return false;
				}
				if (*(long *)(first + 16) != *(long *)(second + 16))
				{
					return false;
				}
				if (*(long *)(first + 24) != *(long *)(second + 24))
				{
					return false;
				}
				first += 32;
				second += 32;
			}
			while (first < end)
			{
				if (*first != *second)
				{
					return false;
				}
				first++;
				second++;
			}
			return true;
		}

		public override bool Equals(byte[] first, byte[] second)
		{
			if (first != null && second != null && first.Length == 0 && second.Length == 0)
			{
				return true;
			}
			return ArraysEqual(first, second);
		}

        public override int GetHashCode(byte[] data)
		{
			if (data == null)
			{
				throw new System.ArgumentNullException(ResourceKeys.StringLookup.GetMessage(unchecked(-(1641709450)) ^ -1641733434));
			}
			// Each byte is folded in as hash * 23 + byte, so order matters. {1,2} gives
			// (17*23+1)*23+2 = 9018, while {2,1} gives 9040.
			int hash = 17;
			byte[] array = data;
			foreach (byte item in array)
			{
				byte current = item;
				hash = hash * 23 + current.GetHashCode();
			}
			return hash;
		}
	}
}
