using DictionaryTypes;

namespace ClassMapping
{
	/// <summary>
	/// The class map of the structure tree root: each attribute class name and its attribute
	/// objects.
	/// </summary>
	internal class ClassEntry
	{
		private readonly DictionaryObject dictionary;

		public ClassEntry(DictionaryObject dictionary)
		{
			this.dictionary = dictionary;
		}

		public DictionaryObject GetDictionary() => dictionary;
	}
}
