/*
 * Holds a PDF array's items in order and writes them in PDF array syntax. Direct items take this
 * array as their parent, while indirect items keep their own. InsertAt, RemoveAt and Set mark the
 * array as changed; Add does not.
 */
using System.Collections;
using System.Collections.Generic;
using Document.Names;
using DictionaryTypes;
using ContentWriting;
using ObjectVisitors;
using ObjectTypes;

namespace ArrayTypes
{
	/// <summary>
	/// PDF array. Get and the typed lookups resolve indirect references; enumeration gives the
	/// items as stored.
	/// </summary>
	internal partial class WidthArray : PdfObject, IEnumerable<PdfObject>
	{
		private readonly List<PdfObject> items = new List<PdfObject>();

		public int Count => items.Count;

		public void Add(PdfObject item)
		{
			items.Add(item);
			// Indirect objects keep their own parent; only direct items are parented to this
			// array.
			if (item != null && !item.IsIndirect())
			{
				item.Parent = this;
			}
		}

		public void InsertAt(int index, PdfObject item)
		{
			items.Insert(index, item);
			if (item != null && !item.IsIndirect())
			{
				item.Parent = this;
			}
			MarkDirty();
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
			MarkDirty();
		}

		public void Set(int index, PdfObject item)
		{
			items[index] = item;
			if (item != null && !item.IsIndirect())
			{
				item.Parent = this;
			}
			MarkDirty();
		}

		public int IndexOf(PdfObject item) => items.IndexOf(item);

		public PdfObject GetRaw(int index) => items[index];

		/// <summary>
		/// Resolves indirect references, and a null slot gives null; GetRaw returns the stored
		/// reference unresolved.
		/// </summary>
		public PdfObject Get(int index) => items[index]?.GetTarget();

		public PdfObject GetResolved(int index) => Get(index);

		public PdfObject GetItem(int index) => Get(index);

		public PdfObject GetAt(int index) => Get(index);

		public DictionaryObject GetDictionary(int index) => Get(index) as DictionaryObject;

		public DictionaryObject HuuzgbuGX9(int index) => GetDictionary(index);

		public NameObject GetName(int index) => Get(index) as NameObject;

		public IEnumerator<PdfObject> GetEnumerator() => items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public override bool IsArray() => true;

		public override bool IsSimpleValue() => true;

		public override bool IsTextual() => true;

		/// <summary>
		/// A shallow copy: the new array shares the same item objects and does not reparent them,
		/// unlike Duplicate, which deep-copies direct items and keeps references.
		/// </summary>
		public override PdfObject Clone()
		{
			WidthArray copy = new WidthArray();
			copy.items.AddRange(items);
			return copy;
		}

		public override PdfObject Duplicate()
		{
			WidthArray copy = new WidthArray();
			foreach (PdfObject item in items)
			{
				copy.Add(item == null || item.IsIndirect() ? item : item.Duplicate());
			}
			return copy;
		}

		public override void Write(IContentWriter writer)
		{
			// 91, 93 and 32 are the ASCII bytes for '[', ']' and space.
			writer.WriteByte(91);
			for (int i = 0; i < items.Count; i++)
			{
				// A space is written only when the previous item is not textual and the next is
				// not a simple value; every other pair is written with nothing between.
				if (i > 0 && !items[i - 1].IsTextual() && !items[i].IsSimpleValue())
				{
					writer.WriteByte(32);
				}
				items[i].Write(writer);
			}
			writer.WriteByte(93);
		}

		public override void Accept(IVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
