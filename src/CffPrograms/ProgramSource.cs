using System.Collections.Generic;
using System.Text;

namespace CffPrograms
{
	/// <summary>
	/// A CFF font program: the header, then the Name, Top DICT, String and Global Subr INDEXes;
	/// each font's Top DICT gives its CharStrings INDEX and its Private DICT, whose Subrs entry
	/// gives the local subroutines.
	/// </summary>
	internal class ProgramSource
	{
		private const int StandardStringCount = 391;

		private readonly byte[] data;

		private readonly CodeBlock topDicts;

		private readonly CodeBlock strings;

		private readonly CodeBlock globalSubrs;

		public ProgramSource(byte[] data)
		{
			this.data = data;
			int position = data[2];
			CodeBlock.Read(data, ref position);
			topDicts = CodeBlock.Read(data, ref position);
			strings = CodeBlock.Read(data, ref position);
			globalSubrs = CodeBlock.Read(data, ref position);
		}

		/// <summary>
		/// The CharStrings INDEX of a font.
		/// </summary>
		public CodeBlock GetCharStrings(int font)
		{
			int position = (int)ReadDict(topDicts.GetItem(font))[17][0];
			return CodeBlock.Read(data, ref position);
		}

		/// <summary>
		/// The local subroutines of a font, or null when its Private DICT has none.
		/// </summary>
		public CodeBlock GetLocalSubrs(int font)
		{
			Dictionary<int, double[]> top = ReadDict(topDicts.GetItem(font));
			if (!top.TryGetValue(18, out double[] privateEntry))
			{
				return null;
			}
			int size = (int)privateEntry[0];
			int offset = (int)privateEntry[1];
			byte[] privateDict = new byte[size];
			System.Array.Copy(data, offset, privateDict, 0, size);
			if (!ReadDict(privateDict).TryGetValue(19, out double[] subrs))
			{
				return null;
			}
			int position = offset + (int)subrs[0];
			return CodeBlock.Read(data, ref position);
		}

		public CodeBlock GetGlobalSubrs() => globalSubrs;

		/// <summary>
		/// A string by its SID; SIDs below 391 are the standard strings, which are not in the
		/// font, so those give null.
		/// </summary>
		public string GetString(int sid)
		{
			if (sid < StandardStringCount || sid - StandardStringCount >= strings.Count)
			{
				return null;
			}
			return Encoding.ASCII.GetString(strings.GetItem(sid - StandardStringCount));
		}

		/// <summary>
		/// The operands of each operator of a DICT; two-byte operators (12 x) are keyed 1200 + x.
		/// </summary>
		private static Dictionary<int, double[]> ReadDict(byte[] dict)
		{
			Dictionary<int, double[]> result = new Dictionary<int, double[]>();
			List<double> operands = new List<double>();
			int position = 0;
			while (position < dict.Length)
			{
				int b0 = dict[position++];
				if (b0 <= 21)
				{
					int key = b0 == 12 ? 1200 + dict[position++] : b0;
					result[key] = operands.ToArray();
					operands.Clear();
				}
				else if (b0 == 28)
				{
					operands.Add((short)((dict[position] << 8) | dict[position + 1]));
					position += 2;
				}
				else if (b0 == 29)
				{
					operands.Add((dict[position] << 24) | (dict[position + 1] << 16) | (dict[position + 2] << 8) | dict[position + 3]);
					position += 4;
				}
				else if (b0 == 30)
				{
					operands.Add(ReadReal(dict, ref position));
				}
				else if (b0 >= 32 && b0 <= 246)
				{
					operands.Add(b0 - 139);
				}
				else if (b0 >= 247 && b0 <= 250)
				{
					operands.Add((b0 - 247) * 256 + dict[position++] + 108);
				}
				else if (b0 >= 251 && b0 <= 254)
				{
					operands.Add(-(b0 - 251) * 256 - dict[position++] - 108);
				}
			}
			return result;
		}

		/// <summary>
		/// A real operand: nibbles 0-9 are digits, a is the point, b and c the exponent signs, e a
		/// minus and f the end.
		/// </summary>
		private static double ReadReal(byte[] dict, ref int position)
		{
			StringBuilder text = new StringBuilder();
			while (true)
			{
				int b = dict[position++];
				foreach (int nibble in new[] { b >> 4, b & 15 })
				{
					switch (nibble)
					{
						case 10: text.Append('.'); break;
						case 11: text.Append('E'); break;
						case 12: text.Append("E-"); break;
						case 14: text.Append('-'); break;
						case 15: return text.Length == 0 ? 0d : double.Parse(text.ToString(), System.Globalization.CultureInfo.InvariantCulture);
						case 13: break;
						default: text.Append((char)('0' + nibble)); break;
					}
				}
			}
		}
	}
}
