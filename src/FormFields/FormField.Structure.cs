using KeyModels;
using ReferenceModels;

namespace FormFields
{
	internal partial class FormField
	{
		/// <summary>
		/// The TU string as stored, for the structure view to decode; null when the field has none.
		/// </summary>
		public Reference AlternateName
		{
			get
			{
				PdfStrings.PdfNameObject text = dictionary.LookupString(CMapOperator.TU);
				return text == null ? null : Reference.FromBytes(text.GetBytes());
			}
		}
	}
}
