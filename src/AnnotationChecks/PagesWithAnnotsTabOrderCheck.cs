/*
 * Fails each page that has at least one annotation but whose Tabs entry is not "S" (structure
 * order in PDF), and counts one pass for each such page that has it. OnAnnotation only raises a
 * flag, and OnPageEnd reads it, reports and clears it. The check therefore relies on a page's
 * annotation callbacks arriving before that page's end callback.
 */
#region Using directives

using System;
using FENREZA.Matterhorn.Properties;
using AnnotationModels;
using Checks;
using AnnotationDictionaries;

#endregion

namespace AnnotationChecks
{
  internal class PagesWithAnnotsTabOrderCheck:
    PdfCheckBase
  {
    #region Private fields

    /// <summary>
    /// Set by any annotation on the current page and reset at page end, so one page's annotations
    /// don't cause the next page to be checked.
    /// </summary>
    private Boolean annotationsWithoutTabOrderFound = false;

    #endregion

    #region Private and Protected methods

    public override void OnAnnotation(AnnotationDictionary a)
    {
      annotationsWithoutTabOrderFound = true;      
    }

    public override void OnPageEnd()
    {
      // Pages without annotations produce neither a pass nor a failure.
      if (!annotationsWithoutTabOrderFound) return;

      if (CurrentPage.GetPageReference().Tabs != "S")
        ReportError(Resources.CheckFailPagesWithAnnotsHaveTabOrderS, CurrentPage.Index, null, CurrentPage);
      else
        MarkIteration();

      // Only cleared on this path; an annotation-free page returns above with the flag already
      // false.
      annotationsWithoutTabOrderFound = false;
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "7.18.3-3"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionPagesWithAnnotsHaveTabOrderS; }
    }

    public override uint UAWeight
    {
      get { return 1; }
    }

    #endregion
  }
}
