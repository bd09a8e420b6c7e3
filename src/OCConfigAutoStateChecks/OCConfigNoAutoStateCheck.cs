/*
 * At document start, reads the optional content properties from the catalog and fails each
 * configuration dictionary that has an AutoState entry. The default configuration is checked
 * first, then each entry of the Configs array. A missing default configuration counts as a pass.
 * The whole check runs in OnDocumentStart and uses no page callbacks.
 */
#region Using directives

using System.Linq;
using FENREZA.Matterhorn.Properties;
using ArrayTypes;
using Checks;
using DictionaryTypes;
using KeyModels;

#endregion

namespace OCConfigAutoStateChecks
{
  internal class OCConfigNoAutoStateCheck:
    PdfCheckBase
  {
    #region Private and Protected methods

    public override void OnDocumentStart()
    {
      // If OCProperties is missing or isn't a dictionary, the check ends with no result at all.
      var ocProperties = this.CurrentDocument.GetModel().GetReader().GetTrailer().Root.Get(CMapOperator.OCProperties) as DictionaryObject;

      if (ocProperties == null)
        return;

      var mainOCConfigDict = ocProperties.Get(CMapOperator.DefaultConfig) as DictionaryObject;

      // A missing default configuration is treated like one without AutoState and passes.
      if (mainOCConfigDict == null || mainOCConfigDict.Get(CMapOperator.AutoState) == null)
        this.MarkIteration();
      else
      {
        // Page index -1 and null element: the failure belongs to the document, not to a page.
        this.ReportError(Resources.CheckFailOCConfDictHasNoAS, -1, null, null);
      }

      // Configs is still read after the default configuration fails, so one document can produce
      // several errors.
      var configs = ocProperties.Get(CMapOperator.Configs) as WidthArray;

      if (configs == null)
        return;              

      // Cast<DictionaryObject> throws if any array item is of another type; it doesn't skip that
      // item.
      foreach (var dict in configs.Cast<DictionaryObject>())
      {
        if (dict.Get(CMapOperator.AutoState) == null)
          MarkIteration();
        else
        {
          ReportError(Resources.CheckFailOCConfDictHasNoAS, -1, null, null);
        }
      }
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "7.18.11-2"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionOCConfDictHasNoAS; }
    }

    public override uint UAWeight
    {
      get { return 1; }
    }

    #endregion
  }
}
