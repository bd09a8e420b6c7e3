/*
 * Maps numeric codes to names, which are read lazily from the host's item sequence and cached per
 * host. A number in the sequence sets the next code, and each following name takes that code and
 * then increments it. Lookups by code return null when the code is absent. Reverse lookups by name
 * scan all entries.
 */
using System;
using System.Collections.Generic;
using Documents;
using ObjectTypes;
using ResourceKeys;
using Text;

namespace Metadata.EnumNames
{
	internal class EnumNameTable
	{
		/// <summary>
		/// Only the first call for a host builds a table; later calls return the instance stored on
		/// the host.
		/// </summary>
		public static EnumNameTable GetOrCreate(DataHost a)
		{
			if (a.GetCachedNameTable() == null)
			{
				a.SetCachedNameTable(new EnumNameTable(a));
			}
			return (EnumNameTable)a.GetCachedNameTable();
		}

		private EnumNameTable(DataHost a)
		{
			this.host = a;
		}

		public bool ContainsCode(ushort a)
		{
			return this.GetNames().ContainsKey(a);
		}

		public string GetName(ushort a)
		{
			bool flag = !this.GetNames().ContainsKey(a);
			bool flag2 = flag;
			string result;
			if (flag2)
			{
				result = null;
			}
			else
			{
				result = this.GetNames()[a];
			}
			return result;
		}

		public string NameAt(ushort a) => GetName(a);

		public string GetGlyphName(ushort a) => GetName(a);

		/// <summary>
		/// This is a linear scan that returns the first matching key in dictionary enumeration
		/// order, or null if no entry matches.
		/// </summary>
		public ushort? FindCode(string a)
		{
			foreach (KeyValuePair<ushort, string> keyValuePair in this.GetNames())
			{
				if (keyValuePair.Value == a)
				{
					return new ushort?(keyValuePair.Key);
				}
			}
			return null;
		}

		public string this[ushort a]
		{
			get
			{
				return this.GetName(a);
			}
		}

		public string GetNameByToken(CharacterCode a)
		{
			uint @decimal = a.Decimal;
			string result;
			// Codes of 256 or higher return null without a lookup.
			if (@decimal < 256U)
			{
				result = this.GetName((ushort)@decimal);
			}
			else
			{
				result = null;
			}
			return result;
		}

		public ushort? this[string a]
		{
			get
			{
				return this.FindCode(a);
			}
		}

		private Dictionary<ushort, string> GetNames()
		{
			if (this.names == null)
			{
				this.names = new Dictionary<ushort, string>();
				// The value -1 means no number has been seen yet, so a name arriving first throws.
				int startCharacter = -1;
				using (IEnumerator<PdfObject> enumerator = this.host.GetItems().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						PdfObject item = enumerator.Current;
						bool flag2 = item.IsNumber();
						if (flag2)
						{
							startCharacter = item.AsNumber().ToInt32();
						}
						else
						{
							bool flag4 = item.IsName();
							if (flag4)
							{
								bool flag6 = startCharacter == -1;
								if (flag6)
								{
									throw new Exception(StringLookup.GetMessage(-774017078 ^ -774002724));
								}
								// For items 10, a, b, 20, c, the codes become 10→a, 11→b and 20→c.
								// Add throws if a later run reuses a code.
								this.names.Add((ushort)startCharacter, item.AsName().Name);
								startCharacter++;
							}
							else
							{
								throw new Exception(StringLookup.GetMessage(unchecked(-(694742384)) ^ -694691114));
							}
						}
					}
				}
			}
			return this.names;
		}

		private readonly DataHost host;

		private Dictionary<ushort, string> names;
	}
}
