/*
 * For each outline item the document reports, passes if the document's Lang is non-empty and
 * otherwise fails with the item attached. Only the document-level language decides the result, so
 * an empty Lang gives one failure for each outline item rather than a single failure.
 */
#region Using directives

using System;
using FENREZA.Matterhorn.Properties;
using Checks;
using MenuItems;

#endregion

namespace OutlineChecks
{
  internal class OutlineItemLanguageCheck:
    PdfCheckBase
  {
    #region Public methods

    public override void OnOutlineStart(MenuItem a)
    {
      // Both null and "" fail through IsNullOrEmpty.
      if (String.IsNullOrEmpty(this.CurrentDocument.GetNativeHandle().Lang))
        this.ReportError(Resources.CheckFailOutlineItemHasLanguage, -1, null, a);
      else
        this.MarkIteration();
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "7.9.2.2-1"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionOutlineItemHasLanguage; }
    }

    public override uint UAWeight
    {
      get { return 2; }
    }

    #endregion
  }
}
