using KeyModels;

namespace TableAttributes
{
	internal partial class TableAttribute
	{
		public string Summary => dictionary.LookupString(CMapOperator.Summary) is nV6QpTouUvpx0Pk1wo51.PdfNameObject summary ? Evaluation.Evaluator.Decode(summary.GetBytes()) : null;
	}
}
