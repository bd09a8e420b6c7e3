using System;
using System.Collections;
using System.Collections.Generic;
using AnnotationModels;
using ArrayTypes;
using DictionaryTypes;
using ElementTypes;
using KeyModels;
using KeyTypes;
using ObjectTypes;
using PageElements;
using RefModels;
using PdfReferences;

namespace StructureTree
{
	/// <summary>
	/// The kids of a structure element or of the structure tree root, read from its K entry on
	/// first use; every change writes K again.
	/// </summary>
	internal class KidList : IStructElementList
	{
		private readonly PageTreeNodes.IPageNode owner;

		private readonly DictionaryObject dictionary;

		private List<IPageElement> kids;

		public event KidsEvents.KidsHandler ChildrenChanged;

		public KidList(PageTreeNodes.IPageNode owner, DictionaryObject dictionary)
		{
			this.owner = owner;
			this.dictionary = dictionary;
		}

		public PageTreeNodes.IPageNode Parent => owner;

		public int Count => Items.Count;

		public IPageElement this[int index] => Items[index];

		private List<IPageElement> Items
		{
			get
			{
				if (kids == null)
				{
					kids = new List<IPageElement>();
					Read(dictionary.Get(CMapOperator.K));
				}
				return kids;
			}
		}

		private KeyValue OwnerPage => (owner as StructureElement)?.Page;

		/// <summary>
		/// K holds one kid or an array of them: an integer is a marked-content id on the owner's
		/// page, an MCR or OBJR dictionary a reference, any other dictionary a structure element.
		/// </summary>
		private void Read(PdfObject value)
		{
			if (value == null)
			{
				return;
			}
			if (value is WidthArray array)
			{
				for (int i = 0; i < array.Count; i++)
				{
					Read(array.Get(i));
				}
				return;
			}
			IPageElement kid = null;
			if (value.IsNumber())
			{
				kid = new ContentItemReference(value.AsNumber().ToInt32(), OwnerPage);
			}
			else if (value is DictionaryObject kidDictionary)
			{
				CMapOperator type = kidDictionary.LookupName(CMapOperator.Type)?.Symbol;
				if (type == CMapOperator.MCR)
				{
					kid = new ContentItemReference(kidDictionary, OwnerPage, owner.Document);
				}
				else if (type == CMapOperator.OBJR)
				{
					kid = new AnnotationHolder(kidDictionary, OwnerPage, owner.Document);
				}
				else
				{
					kid = new StructureElement(kidDictionary);
				}
			}
			if (kid != null)
			{
				// An element read from the file keeps the P it names, so a wrong parent stays visible.
				if (kid is StructureElement element) element.AttachParent(owner); else kid.Parent = owner;
				kid.Document = owner.Document;
				kids.Add(kid);
			}
		}

		/// <summary>
		/// Writes K back: nothing for no kids, the kid itself for one, else an array.
		/// </summary>
		private void Write()
		{
			if (kids.Count == 0)
			{
				dictionary.Set(CMapOperator.K, null);
			}
			else if (kids.Count == 1)
			{
				dictionary.Set(CMapOperator.K, ToObject(kids[0]));
			}
			else
			{
				WidthArray array = new WidthArray();
				foreach (IPageElement kid in kids)
				{
					array.Add(ToObject(kid));
				}
				dictionary.Set(CMapOperator.K, array);
			}
			ChildrenChanged?.Invoke(this);
		}

		private PdfObject ToObject(IPageElement kid)
		{
			if (kid is StructureElement element)
			{
				return element.GetDictionary().Parent as PdfReference ?? (PdfObject)element.GetDictionary();
			}
			if (kid is ContentItemReference reference)
			{
				return reference.ToKid(OwnerPage);
			}
			return ((AnnotationHolder)kid).GetObjectReference();
		}

		public bool IsChildrenChangedRegistered(Delegate handler)
		{
			return ChildrenChanged != null && Array.IndexOf(ChildrenChanged.GetInvocationList(), handler) >= 0;
		}

		public int IndexOf(IPageElement element) => Items.IndexOf(element);

		public int IndexOf(IPageElement element, int startIndex) => Items.IndexOf(element, startIndex);

		public bool Contains(IPageElement element) => Items.Contains(element);

		public void Add(IPageElement element) => Insert(Items.Count, element);

		public void Insert(int index, IPageElement element)
		{
			Items.Insert(index, element);
			element.Parent = owner;
			element.Document = owner.Document;
			Write();
		}

		public void RemoveKidAt(int index)
		{
			Items[index].Parent = null;
			Items.RemoveAt(index);
			Write();
		}

		public void RemoveKid(IPageElement element)
		{
			int index = IndexOf(element);
			if (index >= 0)
			{
				RemoveKidAt(index);
			}
		}

		public void DeleteKids()
		{
			foreach (IPageElement kid in Items)
			{
				kid.Parent = null;
			}
			Items.Clear();
			Write();
		}

		/// <summary>
		/// The marked-content reference among these kids with the given id, or null.
		/// </summary>
		public IPageElement GetKidByMCID(int mcid)
		{
			foreach (IPageElement kid in Items)
			{
				if (kid is ContentItemReference reference && reference.ID == mcid)
				{
					return kid;
				}
			}
			return null;
		}

		public ContentItemReference GetMCID(KeyValue key, int mcid)
		{
			foreach (IPageElement kid in Items)
			{
				if (kid is ContentItemReference reference && reference.ID == mcid && reference.Page == key)
				{
					return reference;
				}
			}
			return null;
		}

		public bool HasMarkedContentReferences()
		{
			foreach (IPageElement kid in Items)
			{
				if (kid is ContentItemReference)
				{
					return true;
				}
			}
			return false;
		}

		public KidsTraversal.DepthFirstEnumerator GetDepthFirstPreOrderEnumerator()
		{
			return new KidsTraversal.DepthFirstEnumerator(this);
		}

		public IEnumerator<IPageElement> GetEnumerator() => Items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
