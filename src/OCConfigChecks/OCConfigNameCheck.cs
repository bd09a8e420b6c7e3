/*
 * At document start, checks that each optional content configuration has a non-empty Name, first
 * the default configuration and then each dictionary in Configs. Nothing is reported unless
 * Configs exists with at least one entry. A missing default configuration fails here, whereas the
 * AutoState check passes it. A Name counts only if its value is a PdfNameObject with at least one
 * byte, so a Name stored as any other object type fails.
 */
#region Using directives

using System;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using ArrayTypes;
using Checks;
using DictionaryTypes;
using KeyModels;
using PdfNameObject = PdfStrings.PdfNameObject;

#endregion

namespace OCConfigChecks
{
  internal class OCConfigNameCheck:
    PdfCheckBase
  {
    #region Private and Protected methods
    
    public override void OnDocumentStart()
    {
      var ocProperties = this.CurrentDocument.GetModel().GetReader().GetTrailer().Root.Get(CMapOperator.OCProperties) as DictionaryObject;

      if (ocProperties == null)
        return;

      var configs = ocProperties.Get(CMapOperator.Configs) as WidthArray;

      // Without entries in Configs, the default configuration isn't examined either.
      if (configs == null || configs.Count < 1)
        return;

      var mainOCConfigDict = ocProperties.Get(CMapOperator.DefaultConfig) as DictionaryObject;
      // Each missing step yields null, so a missing default dictionary, a missing Name or a value
      // of another type all reach the failure branch below.
      var mainName = mainOCConfigDict == null ? null : mainOCConfigDict.Get(CMapOperator.Get("Name")) as PdfNameObject;
      byte[] mainNameBytes = mainName == null ? null : mainName.GetBytes();

      // For example, a default configuration whose Name has zero bytes gives Length 0 and fails; a
      // Name with any bytes passes.
      if (mainNameBytes != null && mainNameBytes.Length > 0)
        this.MarkIteration();
      else
        this.ReportError(Resources.CheckFailOCConfDictHasName, -1, null, null);

      // Applies the same test to each entry; Cast throws on an item that isn't a dictionary.
      foreach (var dict in configs.Cast<DictionaryObject>())
      {
        var name = dict.Get(CMapOperator.Get("Name")) as PdfNameObject;
        byte[] nameBytes = name == null ? null : name.GetBytes();

        if (nameBytes != null && nameBytes.Length > 0)
        {
          this.MarkIteration();
        }
        else
          this.ReportError(Resources.CheckFailOCConfDictHasName, -1, null, null);
      }
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "7.18.11-1"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionOCConfDictHasName; }
    }

    public override uint UAWeight
    {
      get { return 1; }
    }

    #endregion
  }
}
