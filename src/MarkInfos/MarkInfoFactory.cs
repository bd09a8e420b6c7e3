using DictionaryTypes;
using KeyModels;
using ObjectTypes;

namespace MarkInfos
{
	/// <summary>
	/// The MarkInfo dictionary of the catalog: whether the document is tagged, and its Suspects
	/// flag. An absent flag reads as null.
	/// </summary>
	internal class MarkInfoFactory
	{
		private readonly DictionaryObject dictionary;

		public MarkInfoFactory(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public static MarkInfoFactory CreateNew()
		{
			return new MarkInfoFactory(new DictionaryObject());
		}

		public DictionaryObject GetDictionary() => dictionary;

		public bool? Marked
		{
			get { return dictionary.GetBoolean(CMapOperator.Marked)?.GetValue(); }
			set { dictionary.Set(CMapOperator.Marked, value.HasValue ? new BooleanObject(value.Value) : null); }
		}

		public bool? Suspects
		{
			get { return dictionary.GetBoolean(CMapOperator.Suspects)?.GetValue(); }
			set { dictionary.Set(CMapOperator.Suspects, value.HasValue ? new BooleanObject(value.Value) : null); }
		}
	}
}
