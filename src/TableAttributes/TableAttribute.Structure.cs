/*
 * Gives the Table attribute's Summary as decoded text, or null when the entry isn't a
 * PdfNameObject.
 */
using KeyModels;

namespace TableAttributes
{
	internal partial class TableAttribute
	{
		public string Summary => dictionary.LookupString(CMapOperator.Summary) is PdfStrings.PdfNameObject summary ? Evaluation.Evaluator.Decode(summary.GetBytes()) : null;
	}
}
