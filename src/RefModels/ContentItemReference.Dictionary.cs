using DictionaryTypes;

namespace RefModels
{
	internal partial class ContentItemReference
	{
		/// <summary>
		/// The marked-content item this reference stands for: itself, read as an MCR.
		/// </summary>
		public ContentItemReference GetContentItem() => this;

		/// <summary>
		/// The MCR dictionary, or null when the kid is a bare MCID.
		/// </summary>
		public DictionaryObject GetPdfObject() => dictionary;
	}
}
