/*
 * Shows a page's Annots array as a list of annotation wrappers. It re-reads the array on every
 * Count, indexer and enumeration call, so results follow later edits to the array. Entries that do
 * not resolve to dictionaries are dropped, so an index here can differ from the index in the
 * array.
 */
using System.Collections;
using System.Collections.Generic;
using AnnotationDictionaries;
using ArrayTypes;
using DictionaryTypes;
using KeyModels;

namespace AnnotationLists
{
	/// <summary>
	/// The annotations of a page, in the order of its Annots array; removing one changes the array.
	/// </summary>
	internal class AnnotationList : IEnumerable<AnnotationDictionary>
	{
		private readonly DictionaryObject page;

		public AnnotationList(DictionaryObject page)
		{
			this.page = page;
		}

		/// <summary>
		/// Builds a fresh list each time; a page without Annots gives an empty list, not null.
		/// </summary>
		private List<AnnotationDictionary> Read()
		{
			List<AnnotationDictionary> annotations = new List<AnnotationDictionary>();
			WidthArray array = page.LookupArray(CMapOperator.Annots);
			for (int i = 0; array != null && i < array.Count; i++)
			{
				DictionaryObject annotation = array.GetDictionary(i);
				if (annotation != null)
				{
					annotations.Add(AnnotationDictionary.Create(annotation));
				}
			}
			return annotations;
		}

		public int Count => Read().Count;

		public AnnotationDictionary this[int index] => Read()[index];

		public void RemoveAnnotation(AnnotationDictionary annotation)
		{
			WidthArray array = page.LookupArray(CMapOperator.Annots);
			for (int i = 0; array != null && annotation != null && i < array.Count; i++)
			{
				// Matches by the dictionary object itself, not by equal content, and removes only
				// the first match; a null annotation or a missing array does nothing.
				if (array.GetDictionary(i) == annotation.GetDictionary())
				{
					array.RemoveAt(i);
					return;
				}
			}
		}

		public IEnumerator<AnnotationDictionary> GetEnumerator() => Read().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
