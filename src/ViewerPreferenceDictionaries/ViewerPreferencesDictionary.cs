using DictionaryTypes;
using KeyModels;

namespace ViewerPreferenceDictionaries
{
	/// <summary>
	/// The ViewerPreferences dictionary of the catalog; an absent flag reads as null.
	/// </summary>
	internal class ViewerPreferencesDictionary
	{
		private readonly DictionaryObject dictionary;

		public ViewerPreferencesDictionary(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public bool? DisplayDocTitle => dictionary.GetBoolean(CMapOperator.DisplayDocTitle)?.GetValue();
	}
}
