using DictionaryTypes;
using KeyModels;

namespace ObjectTypes
{
	/// <summary>
	/// A destination read for the page it leads to.
	/// </summary>
	internal abstract partial class PdfObject
	{
		/// <summary>
		/// A dictionary gives its entry under key (a destination dictionary its D); anything else
		/// is itself.
		/// </summary>
		public PdfObject Resolve(CMapOperator key) => GetTarget() is DictionaryObject dictionary ? dictionary.Get(key) : GetTarget();

		public bool Exists() => !GetTarget().IsNull();

		/// <summary>
		/// Where an explicit destination leads: its first element, the page; anything else is
		/// itself.
		/// </summary>
		public PdfObject GetLocation() => GetTarget().IsArray() && AsArray().Count > 0 ? AsArray().Get(0) : GetTarget();

		public bool IsPage() => GetTarget().HasDictionary() && AsDictionary().LookupName(CMapOperator.Type)?.Name == "Page";
	}
}
