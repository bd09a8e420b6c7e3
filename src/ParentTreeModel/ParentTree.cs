/*
 * Regenerates the structure parent tree from the tag tree. It walks each element under the root
 * and records, for each page, which element owns each marked-content id, and for each annotation,
 * which element owns it. It then gives keys to pages and annotations that lack them, starting past
 * the highest key in use, and stores the next free key on the root as ParentTreeNextKey. The
 * result is written as one flat Nums array.
 */
using System;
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
using PdfIntegers;
using PdfReferences;

namespace ParentTreeModel
{
	/// <summary>
	/// The parent tree of the structure tree root: for each page (its StructParents key) the
	/// elements owning its marked-content ids, and for each annotation (its StructParent key) the
	/// element owning it.
	/// </summary>
	internal class ParentTree : ComponentBase
	{
		private readonly ContentRoots.PageContent structureRoot;

		public ParentTree(DictionaryObject root, ContentRoots.PageContent structureRoot)
			: base(root)
		{
			this.structureRoot = structureRoot;
		}

		/// <summary>
		/// Computes the entries from the tag tree; pages and annotations keep the keys they have,
		/// the others get new keys past the highest one in use.
		/// </summary>
		public override void Rebuild()
		{
			Dictionary<KeyValue, SortedDictionary<int, PdfObject>> pages = new Dictionary<KeyValue, SortedDictionary<int, PdfObject>>();
			List<KeyValuePair<DictionaryObject, PdfObject>> objects = new List<KeyValuePair<DictionaryObject, PdfObject>>();
			// Only structure elements at the top level start a walk; other kinds of kid of the
			// root are passed over.
			foreach (IPageElement kid in structureRoot.Kids)
			{
				if (kid is StructureElement element)
				{
					Collect(element, pages, objects);
				}
			}
			// One past the largest key already set on a collected page or annotation. For example,
			// pages keyed 0 and 3 and an annotation keyed 5 give 6; a page without a key counts as
			// -1 and adds nothing.
			int next = 0;
			foreach (KeyValue page in pages.Keys)
			{
				next = Math.Max(next, (page.StructParents ?? -1) + 1);
			}
			foreach (KeyValuePair<DictionaryObject, PdfObject> entry in objects)
			{
				next = Math.Max(next, (entry.Key.GetInteger(CMapOperator.StructParent)?.GetValue() ?? -1) + 1);
			}
			// The old entries are dropped, so keys of pages and annotations no longer reached from
			// the tag tree vanish from the parent tree.
			Entries.Clear();
			foreach (KeyValuePair<KeyValue, SortedDictionary<int, PdfObject>> page in pages)
			{
				// A page without a key gets the next free one, which is written onto the page
				// itself.
				if (!page.Key.StructParents.HasValue)
				{
					page.Key.StructParents = next++;
				}
				WidthArray owners = new WidthArray();
				foreach (KeyValuePair<int, PdfObject> owner in page.Value)
				{
					// The array is indexed by MCID, so gaps are padded with null; for example,
					// MCIDs 0 and 3 give [owner, null, null, owner].
					while (owners.Count < owner.Key)
					{
						owners.Add(new NullValue());
					}
					owners.Add(owner.Value);
				}
				Entries[page.Key.StructParents.Value] = owners;
			}
			foreach (KeyValuePair<DictionaryObject, PdfObject> entry in objects)
			{
				// An annotation without a StructParent gets a fresh key, written into its own
				// dictionary.
				PdfInteger key = entry.Key.GetInteger(CMapOperator.StructParent);
				if (key == null)
				{
					key = new PdfInteger(next++);
					entry.Key.Set(CMapOperator.StructParent, key);
				}
				Entries[key.GetValue()] = entry.Value;
			}
			structureRoot.ParentTreeNextKey = next;
			// The base writes Entries into the root as its single Nums array and clears Kids and
			// Limits.
			base.Rebuild();
		}

		/// <summary>
		/// Recurses depth-first; each content reference or annotation is owned by its nearest
		/// enclosing element.
		/// </summary>
		private static void Collect(StructureElement element, Dictionary<KeyValue, SortedDictionary<int, PdfObject>> pages, List<KeyValuePair<DictionaryObject, PdfObject>> objects)
		{
			// For a numbered element, its parent is the reference that wraps it, so the entry
			// points at that object; a direct dictionary is used as it is.
			PdfObject owner = element.GetDictionary().Parent as PdfReference ?? (PdfObject)element.GetDictionary();
			foreach (IPageElement kid in element.Kids)
			{
				if (kid is StructureElement child)
				{
					Collect(child, pages, objects);
				}
				else if (kid is ContentItemReference reference && reference.Page != null && reference.ID >= 0)
				{
					// Only references with a page and a non-negative ID reach here; a later kid
					// with the same page and MCID replaces the earlier owner.
					if (!pages.ContainsKey(reference.Page))
					{
						pages[reference.Page] = new SortedDictionary<int, PdfObject>();
					}
					pages[reference.Page][reference.ID] = owner;
				}
				else if (kid is AnnotationHolder holder && holder.GetAnnotation() is AnnotationDictionaries.AnnotationDictionary annotation)
				{
					// Annotations are kept by their own dictionary, whose StructParent entry
					// supplies or receives the key.
					objects.Add(new KeyValuePair<DictionaryObject, PdfObject>(annotation.GetDictionary(), owner));
				}
			}
		}
	}
}
