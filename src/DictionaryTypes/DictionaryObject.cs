using System.Collections.Generic;
using ArrayTypes;
using CharacterCodes;
using Document.Names;
using PdfIntegers;
using ContentWriting;
using ObjectVisitors;
using KeyModels;
using PdfStrings;
using ObjectTypes;

namespace DictionaryTypes
{
	/// <summary>
	/// PDF dictionary keyed by interned names, kept in insertion order. Get and the typed lookups
	/// resolve indirect references; a typed lookup gives null when the entry is missing or of
	/// another type.
	/// </summary>
	internal partial class DictionaryObject : PdfObject
	{
		private readonly Dictionary<CMapOperator, PdfObject> entries = new Dictionary<CMapOperator, PdfObject>();

		private readonly List<CMapOperator> keys = new List<CMapOperator>();

		public int Count => keys.Count;

		/// <summary>
		/// A later entry with the same key replaces the earlier one and keeps its place.
		/// </summary>
		public void Add(CMapOperator key, PdfObject value)
		{
			if (!entries.ContainsKey(key))
			{
				keys.Add(key);
			}
			entries[key] = value;
			if (value != null && !value.IsIndirect())
			{
				value.Parent = this;
			}
		}

		/// <summary>
		/// Sets an entry and marks the dictionary modified; a null value removes the entry.
		/// </summary>
		public void Set(CMapOperator key, PdfObject value)
		{
			if (value == null)
			{
				Remove(key);
			}
			else
			{
				Add(key, value);
			}
			MarkDirty();
		}

		public void SetValue(CMapOperator key, PdfObject value) => Set(key, value);

		public bool Remove(CMapOperator key)
		{
			keys.Remove(key);
			return entries.Remove(key);
		}

		public bool ContainsKey(CMapOperator key) => entries.ContainsKey(key);

		public IEnumerable<CMapOperator> GetKeys() => keys.ToArray();

		/// <summary>
		/// The entry as stored, so an indirect value is returned as its reference.
		/// </summary>
		public PdfObject GetRaw(CMapOperator key)
		{
			entries.TryGetValue(key, out PdfObject value);
			return value;
		}

		/// <summary>
		/// The entry with an indirect reference resolved; null when the key is absent.
		/// </summary>
		public PdfObject Get(CMapOperator key) => GetRaw(key)?.GetTarget();

		public PdfObject GetResolved(CMapOperator key) => Get(key);

		public PdfObject GetValue(CMapOperator key) => Get(key);

		public PdfObject LookupObject(CMapOperator key) => Get(key);

		public DictionaryObject LookupDictionary(CMapOperator key) => Get(key) as DictionaryObject;

		/// <summary>
		/// The entry here or, failing that, in the nearest Parent that has it (page and field
		/// trees); a loop of parents ends after 64 levels.
		/// </summary>
		public PdfObject GetInherited(CMapOperator key)
		{
			DictionaryObject node = this;
			for (int depth = 0; node != null && depth < 64; depth++)
			{
				PdfObject value = node.Get(key);
				if (value != null)
				{
					return value;
				}
				node = node.LookupDictionary(CMapOperator.Parent);
			}
			return null;
		}

		public DictionaryObject dhwomnbfZpI(CMapOperator key) => LookupDictionary(key);

		public WidthArray LookupArray(CMapOperator key) => Get(key) as WidthArray;

		public WidthArray GetArray(CMapOperator key) => LookupArray(key);

		public NameObject LookupName(CMapOperator key) => Get(key) as NameObject;

		public NameObject GetName(CMapOperator key) => LookupName(key);

		public CharacterCodeValue LookupNumber(CMapOperator key) => Get(key) as CharacterCodeValue;

		public PdfInteger GetInteger(CMapOperator key) => Get(key) as PdfInteger;

		public PdfNameObject LookupString(CMapOperator key) => Get(key) as PdfNameObject;

		public BooleanObject GetBoolean(CMapOperator key) => Get(key) as BooleanObject;

		public override bool IsDictionary() => true;

		public override bool IsSimpleValue() => true;

		public override bool IsTextual() => true;

		/// <summary>
		/// A new dictionary holding the same value objects.
		/// </summary>
		public override PdfObject Clone()
		{
			DictionaryObject copy = new DictionaryObject();
			foreach (CMapOperator key in keys)
			{
				copy.keys.Add(key);
				copy.entries[key] = entries[key];
			}
			return copy;
		}

		/// <summary>
		/// Direct values are copied all the way down; indirect references are kept as they are.
		/// </summary>
		public override PdfObject Duplicate()
		{
			DictionaryObject copy = new DictionaryObject();
			foreach (CMapOperator key in keys)
			{
				PdfObject value = entries[key];
				copy.Add(key, value == null || value.IsIndirect() ? value : value.Duplicate());
			}
			return copy;
		}

		public override void Write(IContentWriter writer)
		{
			writer.WriteByte(60);
			writer.WriteByte(60);
			foreach (CMapOperator key in keys)
			{
				PdfObject value = entries[key];
				key.WriteTo(writer);
				if (!value.IsSimpleValue())
				{
					writer.WriteByte(32);
				}
				value.Write(writer);
			}
			writer.WriteByte(62);
			writer.WriteByte(62);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
