using System.Text;
using ReferenceModels;

namespace Evaluation
{
	/// <summary>
	/// Decodes a PDF text string: UTF-16BE after the bytes FE FF, UTF-8 after EF BB BF, else
	/// PDFDocEncoding.
	/// </summary>
	internal class Evaluator
	{
		/// <summary>
		/// PDFDocEncoding where it differs from ISO 8859-1: 18-1F and 80-A0; 0 marks a code with no
		/// character (9F, AD).
		/// </summary>
		private static readonly char[] DocEncoding = BuildDocEncoding();

		private readonly Reference target;

		protected Evaluator(Reference target)
		{
			this.target = target;
		}

		protected Reference Target => target;

		public static Evaluator Create(Reference target) => new Evaluator(target);

		public static Evaluator Evaluate(Reference target) => Create(target);

		public static Evaluator Parse(Reference target) => Create(target);

		public static Reference Resolve(Reference target) => target;

		public string GetText()
		{
			return Decode(target.GetBytes());
		}

		public string ToText() => GetText();

		public static string Decode(byte[] data)
		{
			if (data == null)
			{
				return null;
			}
			if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF)
			{
				return Encoding.BigEndianUnicode.GetString(data, 2, data.Length - 2);
			}
			if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF)
			{
				return Encoding.UTF8.GetString(data, 3, data.Length - 3);
			}
			StringBuilder text = new StringBuilder(data.Length);
			foreach (byte b in data)
			{
				char c = DocEncoding[b];
				if (c != 0 || b == 0)
				{
					text.Append(c);
				}
			}
			return text.ToString();
		}

		private static char[] BuildDocEncoding()
		{
			char[] table = new char[256];
			for (int i = 0; i < 256; i++)
			{
				table[i] = (char)i;
			}
			"\u02D8\u02C7\u02C6\u02D9\u02DD\u02DB\u02DA\u02DC".CopyTo(0, table, 0x18, 8);
			("\u2022\u2020\u2021\u2026\u2014\u2013\u0192\u2044\u2039\u203A\u2212\u2030\u201E\u201C\u201D\u2018"
				+ "\u2019\u201A\u2122\uFB01\uFB02\u0141\u0152\u0160\u0178\u017D\u0131\u0142\u0153\u0161\u017E\u0000\u20AC").CopyTo(0, table, 0x80, 33);
			table[0xAD] = '\u0000';
			return table;
		}
	}
}
