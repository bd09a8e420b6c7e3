using System.Collections.Generic;
using DictionaryTypes;
using KeyModels;

namespace RoleMapping
{
	/// <summary>
	/// The role map of the structure tree root: each custom structure type and the type it maps to.
	/// </summary>
	internal class RoleEntry
	{
		private readonly DictionaryObject dictionary;

		public RoleEntry(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;

		/// <summary>
		/// The mappings whose value is a name; other values are skipped.
		/// </summary>
		public Dictionary<string, string> GetRoleMap()
		{
			Dictionary<string, string> map = new Dictionary<string, string>();
			foreach (CMapOperator key in dictionary.GetKeys())
			{
				Document.Names.NameObject value = dictionary.LookupName(key);
				if (value != null)
				{
					map[key.Name] = value.Name;
				}
			}
			return map;
		}
	}
}
