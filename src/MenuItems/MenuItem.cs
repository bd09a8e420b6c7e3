using DictionaryTypes;
using KeyModels;
using ObjectTypes;
using PdfIntegers;
using PdfReferences;

namespace MenuItems
{
	/// <summary>
	/// One outline item: its title and its place among its siblings and children. Two items are
	/// equal when they stand for the same dictionary.
	/// </summary>
	internal class MenuItem
	{
		private readonly DictionaryObject dictionary;

		public MenuItem(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		/// <summary>
		/// A new item with the given title, its dictionary held by an indirect reference.
		/// </summary>
		public MenuItem(string title)
			: this(new DictionaryObject())
		{
			new PdfReference(null, dictionary);
			Title = title;
		}

		public DictionaryObject GetDictionary() => dictionary;

		public string Title
		{
			get
			{
				PdfStrings.PdfNameObject title = dictionary.LookupString(CMapOperator.Title);
				return title == null ? null : Evaluation.Evaluator.Decode(title.GetBytes());
			}
			set { new DocumentInformation.DocumentInfo(dictionary).Title = value; }
		}

		/// <summary>
		/// The action of the item (its A entry); null when it has none.
		/// </summary>
		public Actions.PdfAction Action
		{
			get { return Actions.PdfAction.FromDictionary(dictionary.LookupDictionary(CMapOperator.A)); }
			set { dictionary.Set(CMapOperator.A, value?.GetDictionary()); }
		}

		/// <summary>
		/// The style flags (F): 1 italic, 2 bold.
		/// </summary>
		public int Style
		{
			get { return dictionary.GetInteger(CMapOperator.F)?.GetValue() ?? 0; }
			set { dictionary.Set(CMapOperator.F, new PdfInteger(value)); }
		}

		public MenuItem First => Wrap(dictionary.LookupDictionary(CMapOperator.First));

		public MenuItem Next => Wrap(dictionary.LookupDictionary(CMapOperator.Next));

		public void AddChild(MenuItem child)
		{
			Append(dictionary, child.dictionary);
		}

		/// <summary>
		/// An open item counts its visible descendants as a positive Count, a closed one as a
		/// negative Count.
		/// </summary>
		public void SetExpanded(bool expanded)
		{
			int count = System.Math.Abs(dictionary.GetInteger(CMapOperator.Count)?.GetValue() ?? 0);
			dictionary.Set(CMapOperator.Count, new PdfInteger(expanded ? count : -count));
		}

		internal static MenuItem Wrap(DictionaryObject item)
		{
			return item == null ? null : new MenuItem(item);
		}

		/// <summary>
		/// Appends the child after the last child of the parent and raises the Count of the parent
		/// and of each open ancestor.
		/// </summary>
		internal static void Append(DictionaryObject parent, DictionaryObject child)
		{
			PdfObject parentObject = parent.Parent as PdfReference ?? (PdfObject)parent;
			PdfObject childObject = child.Parent as PdfReference ?? (PdfObject)child;
			child.Set(CMapOperator.Parent, parentObject);
			DictionaryObject last = parent.LookupDictionary(CMapOperator.Last);
			if (last == null)
			{
				parent.Set(CMapOperator.First, childObject);
			}
			else
			{
				last.Set(CMapOperator.Next, childObject);
				child.Set(CMapOperator.Prev, last.Parent as PdfReference ?? (PdfObject)last);
			}
			parent.Set(CMapOperator.Last, childObject);
			for (DictionaryObject node = parent; node != null; node = node.LookupDictionary(CMapOperator.Parent))
			{
				int count = node.GetInteger(CMapOperator.Count)?.GetValue() ?? 0;
				node.Set(CMapOperator.Count, new PdfInteger(count < 0 ? count - 1 : count + 1));
				if (count < 0)
				{
					break;
				}
			}
		}

		public override bool Equals(object obj)
		{
			return obj is MenuItem other && other.dictionary == dictionary;
		}

		public override int GetHashCode() => dictionary.GetHashCode();
	}
}
