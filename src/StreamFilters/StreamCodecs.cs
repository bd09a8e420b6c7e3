/*
 * Implements the stream filters as codecs over a span of a chunked buffer. ArrayCodec copies the
 * span into one byte array, runs the format's own Decode or Encode on it, and copies the result
 * into a new buffer; PassThroughCodec instead builds a buffer over the span unchanged. FlateCodec
 * and LzwCodec also pass their bytes through FilterCodec with their parameters, undoing it after
 * decoding and applying it before encoding. Malformed input raises DecodeException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Chunking;
using DecodeErrors;
using DictionaryTypes;
using Filters;
using KeyModels;

namespace StreamFilters
{
	/// <summary>
	/// Shared plumbing of the codecs: each works on the bytes of the span as one array.
	/// </summary>
	internal abstract class ArrayCodec : IStreamCodec
	{
		public ChunkedBuffer Decode(ChunkedBuffer bytes, long offset, long length)
		{
			return ToBuffer(Decode(ToArray(bytes, offset, length)));
		}

		public ChunkedBuffer Encode(ChunkedBuffer bytes, long offset, long length)
		{
			return ToBuffer(Encode(ToArray(bytes, offset, length)));
		}

		protected abstract byte[] Decode(byte[] data);

		protected abstract byte[] Encode(byte[] data);

		internal static byte[] ToArray(ChunkedBuffer bytes, long offset, long length)
		{
			byte[] data = new byte[length];
			ChunkedBuffer.CopyToArray(bytes, offset, data, 0, (int)length);
			return data;
		}

		internal static ChunkedBuffer ToBuffer(byte[] data)
		{
			ChunkedBuffer buffer = new ChunkedBuffer(data.Length);
			ChunkedBuffer.CopyFromArray(data, 0, buffer, 0L, data.Length);
			return buffer;
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Image codecs and the identity Crypt filter: the data is left as it is.
	/// </summary>
	internal class PassThroughCodec : IStreamCodec
	{
		/// <summary>
		/// Returns a buffer over the same offset and length; no bytes are changed.
		/// </summary>
		public ChunkedBuffer Decode(ChunkedBuffer bytes, long offset, long length) => new ChunkedBuffer(bytes, offset, length);

		public ChunkedBuffer Encode(ChunkedBuffer bytes, long offset, long length) => new ChunkedBuffer(bytes, offset, length);

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// zlib data: a 2-byte header, deflate data and a big-endian Adler-32 of the plain bytes.
	/// The predictor of the parameters runs after decoding and before encoding.
	/// </summary>
	internal class FlateCodec : ArrayCodec
	{
		private readonly DictionaryObject parameters;

		public FlateCodec(DictionaryObject parameters)
		{
			this.parameters = parameters;
		}

		protected override byte[] Decode(byte[] data)
		{
			// Checks the zlib header: the low four bits of the first byte must be 8, and the two
			// bytes read as a big-endian number must divide by 31. The header 0x78 0x9C passes,
			// since 0x789C is 30876, which is 31 × 996.
			if (data.Length < 2 || (data[0] & 15) != 8 || ((data[0] << 8) | data[1]) % 31 != 0)
			{
				throw new DecodeException("Bad zlib header");
			}
			// DeflateStream takes raw deflate data, so the input stream starts after the two
			// header bytes.
			using (MemoryStream input = new MemoryStream(data, 2, data.Length - 2))
			using (DeflateStream inflater = new DeflateStream(input, CompressionMode.Decompress))
			using (MemoryStream output = new MemoryStream())
			{
				inflater.CopyTo(output);
				// The predictor is undone only after the whole stream is inflated, since it works
				// on the plain bytes.
				ChunkedBuffer decoded = FilterCodec.Decode(ToBuffer(output.ToArray()), parameters);
				return ToArray(decoded, 0L, decoded.Length);
			}
		}

		protected override byte[] Encode(byte[] data)
		{
			// Predicting first means both the checksum and deflate see the predicted bytes, which
			// is what Decode gets back after inflating.
			ChunkedBuffer predicted = FilterCodec.Encode(ToBuffer(data), parameters);
			byte[] plain = ToArray(predicted, 0L, predicted.Length);
			using (MemoryStream output = new MemoryStream())
			{
				output.WriteByte(0x78);
				output.WriteByte(0x9C);
				// leaveOpen is true, so disposing the deflater flushes its final block without
				// closing output, which still has to take the checksum.
				using (DeflateStream deflater = new DeflateStream(output, CompressionMode.Compress, true))
				{
					deflater.Write(plain, 0, plain.Length);
				}
				// Adler-32: a starts at 1 and b at 0, and both are kept below 65521 at each step.
				// A single 0x01 byte gives a = 2, b = 2 and a checksum of 0x00020002.
				uint a = 1, b = 0;
				foreach (byte value in plain)
				{
					a = (a + value) % 65521;
					b = (b + a) % 65521;
				}
				uint adler = (b << 16) | a;
				output.WriteByte((byte)(adler >> 24));
				output.WriteByte((byte)(adler >> 16));
				output.WriteByte((byte)(adler >> 8));
				output.WriteByte((byte)adler);
				return output.ToArray();
			}
		}
	}

	/// <summary>
	/// LZW with 9- to 12-bit codes, clear code 256 and end code 257. With EarlyChange 1 (the
	/// default) the code width grows one code early.
	/// </summary>
	internal class LzwCodec : ArrayCodec
	{
		private readonly DictionaryObject parameters;

		private readonly int earlyChange;

		public LzwCodec(DictionaryObject parameters)
		{
			this.parameters = parameters;
			// Defaults to 1 when there are no parameters or no EarlyChange entry.
			earlyChange = parameters?.LookupNumber(CMapOperator.EarlyChange)?.ToInt32() ?? 1;
		}

		protected override byte[] Decode(byte[] data)
		{
			List<byte[]> table = NewTable();
			MemoryStream output = new MemoryStream();
			int width = 9;
			int bitBuffer = 0;
			int bitCount = 0;
			byte[] previous = null;
			foreach (byte value in data)
			{
				// Bits are read most significant first. Older bits shift out past bit 31, so only
				// the low bitCount bits matter, and the mask below takes just the width bits
				// needed.
				bitBuffer = (bitBuffer << 8) | value;
				bitCount += 8;
				while (bitCount >= width)
				{
					int code = (bitBuffer >> (bitCount - width)) & ((1 << width) - 1);
					bitCount -= width;
					if (code == 257)
					{
						return Finish(output);
					}
					// After a clear code, the next code is emitted without adding a table entry,
					// since previous is null.
					if (code == 256)
					{
						table = NewTable();
						width = 9;
						previous = null;
						continue;
					}
					byte[] entry;
					if (code < table.Count)
					{
						entry = table[code];
					}
					else if (code == table.Count && previous != null)
					{
						entry = Append(previous, previous[0]);
					}
					else
					{
						throw new DecodeException("Bad LZW code " + code);
					}
					output.Write(entry, 0, entry.Length);
					if (previous != null)
					{
						table.Add(Append(previous, entry[0]));
					}
					previous = entry;
					// With EarlyChange 1 the width reaches 10 once the table holds 511 entries;
					// with 0 it does so at 512. The width never goes past 12.
					if (table.Count + earlyChange >= (1 << width) && width < 12)
					{
						width++;
					}
				}
			}
			return Finish(output);
		}

		protected override byte[] Encode(byte[] data)
		{
			ChunkedBuffer predicted = FilterCodec.Encode(ToBuffer(data), parameters);
			byte[] plain = ToArray(predicted, 0L, predicted.Length);
			// Keys are strings of chars 0 to 255, one per byte. Single bytes are never stored and
			// use their own value as their code.
			Dictionary<string, int> table = new Dictionary<string, int>();
			MemoryStream output = new MemoryStream();
			int width = 9;
			int next = 258;
			int bitBuffer = 0;
			int bitCount = 0;
			// Packs codes most significant bit first, writing each full byte and masking off what
			// has been written, so bitBuffer stays small.
			void Put(int code)
			{
				bitBuffer = (bitBuffer << width) | code;
				bitCount += width;
				while (bitCount >= 8)
				{
					output.WriteByte((byte)(bitBuffer >> (bitCount - 8)));
					bitCount -= 8;
				}
				bitBuffer &= (1 << bitCount) - 1;
			}
			Put(256);
			string current = string.Empty;
			foreach (byte value in plain)
			{
				string longer = current + (char)value;
				// A one-byte string needs no table entry, and any known string is extended
				// greedily before a code is emitted.
				if (longer.Length == 1 || table.ContainsKey(longer))
				{
					current = longer;
					continue;
				}
				Put(current.Length == 1 ? current[0] : table[current]);
				table[longer] = next++;
				// This is the decoder's table.Count + earlyChange >= 2^width seen from the
				// encoder. The encoder's next is one higher than the decoder's table size after
				// the same number of codes, so both switch width on the same code.
				if (next + earlyChange > (1 << width))
				{
					// At 12 bits, the clear code goes out at width 12, and both sides start over
					// at code 258 and width 9.
					if (width == 12)
					{
						Put(256);
						table.Clear();
						next = 258;
						width = 9;
					}
					else
					{
						width++;
					}
				}
				current = ((char)value).ToString();
			}
			if (current.Length > 0)
			{
				Put(current.Length == 1 ? current[0] : table[current]);
				// The decoder adds an entry when it reads this last code, so the check uses next +
				// 1 to pick the width the end code must be read at.
				if (next + 1 + earlyChange > (1 << width) && width < 12)
				{
					width++;
				}
			}
			Put(257);
			if (bitCount > 0)
			{
				output.WriteByte((byte)(bitBuffer << (8 - bitCount)));
			}
			return output.ToArray();
		}

		/// <summary>
		/// Shared end of Decode, whether it stops at the end code or runs out of data: the
		/// predictor is undone on all decoded bytes.
		/// </summary>
		private byte[] Finish(MemoryStream output)
		{
			ChunkedBuffer plain = ToBuffer(output.ToArray());
			ChunkedBuffer decoded = FilterCodec.Decode(plain, parameters);
			return ToArray(decoded, 0L, decoded.Length);
		}

		/// <summary>
		/// Entries 0 to 255 are single bytes. The two nulls fill the slots of the clear and end
		/// codes, so new strings start at 258.
		/// </summary>
		private static List<byte[]> NewTable()
		{
			List<byte[]> table = new List<byte[]>(4096);
			for (int i = 0; i < 256; i++)
			{
				table.Add(new byte[] { (byte)i });
			}
			table.Add(null);
			table.Add(null);
			return table;
		}

		private static byte[] Append(byte[] start, byte last)
		{
			byte[] result = new byte[start.Length + 1];
			Buffer.BlockCopy(start, 0, result, 0, start.Length);
			result[start.Length] = last;
			return result;
		}
	}

	/// <summary>
	/// Two hex digits per byte up to "&gt;"; whitespace is skipped and a lone last digit is
	/// followed by 0.
	/// </summary>
	internal class AsciiHexCodec : ArrayCodec
	{
		protected override byte[] Decode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			int high = -1;
			foreach (byte value in data)
			{
				// A ">" (62) ends the data; anything after it is ignored.
				if (value == 62)
				{
					break;
				}
				if (value == 0 || value == 9 || value == 10 || value == 12 || value == 13 || value == 32)
				{
					continue;
				}
				// Maps 0-9, A-F and a-f to 0-15, so 'a' (97) gives 10 and 'F' (70) gives 15; any
				// other byte gives -1.
				int digit = value >= 48 && value <= 57 ? value - 48 : value >= 65 && value <= 70 ? value - 55 : value >= 97 && value <= 102 ? value - 87 : -1;
				if (digit < 0)
				{
					throw new DecodeException("Bad ASCIIHex digit " + value);
				}
				if (high < 0)
				{
					high = digit;
				}
				else
				{
					output.WriteByte((byte)(high * 16 + digit));
					high = -1;
				}
			}
			if (high >= 0)
			{
				output.WriteByte((byte)(high * 16));
			}
			return output.ToArray();
		}

		protected override byte[] Encode(byte[] data)
		{
			// Two uppercase digits per byte plus the closing ">", with no whitespace, so 0x3F
			// becomes "3F".
			byte[] result = new byte[data.Length * 2 + 1];
			for (int i = 0; i < data.Length; i++)
			{
				result[i * 2] = (byte)"0123456789ABCDEF"[data[i] >> 4];
				result[i * 2 + 1] = (byte)"0123456789ABCDEF"[data[i] & 15];
			}
			result[result.Length - 1] = 62;
			return result;
		}
	}

	/// <summary>
	/// Base-85 groups of five characters "!" to "u" for four bytes, "z" for four zero bytes, up
	/// to "~&gt;"; a last partial group of n characters gives n - 1 bytes.
	/// </summary>
	internal class Ascii85Codec : ArrayCodec
	{
		protected override byte[] Decode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			uint group = 0;
			int count = 0;
			foreach (byte value in data)
			{
				// A "~" (126) ends the data, and nothing after it is read.
				if (value == 126)
				{
					break;
				}
				if (value == 0 || value == 9 || value == 10 || value == 12 || value == 13 || value == 32)
				{
					continue;
				}
				// Only at the start of a group; inside a group, "z" (122) is above "u" and is
				// rejected below.
				if (value == 122 && count == 0)
				{
					output.Write(new byte[4], 0, 4);
					continue;
				}
				if (value < 33 || value > 117)
				{
					throw new DecodeException("Bad ASCII85 character " + value);
				}
				group = group * 85 + (uint)(value - 33);
				if (++count == 5)
				{
					output.Write(new[] { (byte)(group >> 24), (byte)(group >> 16), (byte)(group >> 8), (byte)group }, 0, 4);
					group = 0;
					count = 0;
				}
			}
			if (count == 1)
			{
				throw new DecodeException("Bad ASCII85 end");
			}
			if (count > 0)
			{
				// Pads the group with "u" digits (84), then keeps count - 1 high bytes: two
				// characters give one byte, and four give three.
				for (int i = count; i < 5; i++)
				{
					group = group * 85 + 84;
				}
				byte[] last = { (byte)(group >> 24), (byte)(group >> 16), (byte)(group >> 8), (byte)group };
				output.Write(last, 0, count - 1);
			}
			return output.ToArray();
		}

		protected override byte[] Encode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			for (int i = 0; i < data.Length; i += 4)
			{
				int count = Math.Min(4, data.Length - i);
				uint group = 0;
				for (int j = 0; j < 4; j++)
				{
					group = (group << 8) | (j < count ? data[i + j] : (byte)0);
				}
				// Only a full all-zero group becomes "z". A last partial group of zeros is written
				// as digits, so one zero byte becomes "!!".
				if (group == 0 && count == 4)
				{
					output.WriteByte(122);
					continue;
				}
				byte[] digits = new byte[5];
				for (int j = 4; j >= 0; j--)
				{
					digits[j] = (byte)(group % 85 + 33);
					group /= 85;
				}
				output.Write(digits, 0, count + 1);
			}
			output.WriteByte(126);
			output.WriteByte(62);
			return output.ToArray();
		}
	}

	/// <summary>
	/// Runs: a length byte 0-127 copies the next n + 1 bytes, 129-255 repeats the next byte
	/// 257 - n times, and 128 ends the data.
	/// </summary>
	internal class RunLengthCodec : ArrayCodec
	{
		protected override byte[] Decode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			int i = 0;
			while (i < data.Length && data[i] != 128)
			{
				int length = data[i++];
				if (length < 128)
				{
					if (i + length + 1 > data.Length)
					{
						throw new DecodeException("Truncated RunLength data");
					}
					output.Write(data, i, length + 1);
					i += length + 1;
				}
				else
				{
					if (i >= data.Length)
					{
						throw new DecodeException("Truncated RunLength data");
					}
					// Length byte 255 gives two copies, and 129 gives 128.
					for (int j = 0; j < 257 - length; j++)
					{
						output.WriteByte(data[i]);
					}
					i++;
				}
			}
			return output.ToArray();
		}

		protected override byte[] Encode(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			int i = 0;
			while (i < data.Length)
			{
				// Counts equal bytes up to 128, the most one run can hold, since 257 - 128 is 129.
				// Five bytes of 'a' become 252 followed by 'a'.
				int run = 1;
				while (i + run < data.Length && run < 128 && data[i + run] == data[i])
				{
					run++;
				}
				if (run > 1)
				{
					output.WriteByte((byte)(257 - run));
					output.WriteByte(data[i]);
					i += run;
					continue;
				}
				int start = i;
				// Extends the literal until a byte equals the one after it, which then starts a
				// run, or until 128 bytes. At least one byte is always taken, because run was 1.
				while (i < data.Length && i - start < 128 && (i + 1 >= data.Length || data[i + 1] != data[i]))
				{
					i++;
				}
				output.WriteByte((byte)(i - start - 1));
				output.Write(data, start, i - start);
			}
			output.WriteByte(128);
			return output.ToArray();
		}
	}
}
