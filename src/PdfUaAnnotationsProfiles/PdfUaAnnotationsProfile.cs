/*
 * Aggregates two annotation checks: the page tab-order check, through its alias, and
 * PrinterMarkAnnotationCheck. They are registered in the order shown. The id comes from
 * StringLookup.
 */
#region Using directives

using CheckAllPagesWithAnnotsHaveTabOrderS = AnnotationChecks.PagesWithAnnotsTabOrderCheck; // caption CheckCaptionPagesWithAnnotsHaveTabOrderS
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using PrinterMarkAnnotationChecks;
using ResourceKeys;

#endregion

namespace PdfUaAnnotationsProfiles
{
  internal class PdfUaAnnotationsProfile: AggregateCheckResult
  {
    #region Public methods
    
    public PdfUaAnnotationsProfile()
    {
      // Fails, page by page, any page with annotations whose Tabs value is not "S".
      AddResult(new CheckAllPagesWithAnnotsHaveTabOrderS());
      // AddResult(new CheckAllAnnotsIfStructParentHaveStructParent());
      // AddResult(new CheckOnlyEmbeddedFilesAssocWithStructElems());
      // AddResult(new CheckAnnotationCountMatchesStructParentArrayLength());
      AddResult(new PrinterMarkAnnotationCheck());
    }
    
    #endregion

    #region Public methods

    public override string Id
    {
      get { return StringLookup.GetMessage(218936); }
    }

    public override string Caption
    {
      get { return Resources.CheckSetCaptionPDFUAAnnotations; }
    }

    #endregion
  }
}
