/*
 * Reports a document as not parsable when parsing raises a DecodeException. The error text is the
 * fail resource, then a looked-up string, then the exception message, then a second looked-up
 * string. After parsing, a pass is recorded only if this check has no warnings, failures or
 * terminations so far.
 */
#region Using directives

using System;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using Checks;
using DecodeErrors;
using ResourceKeys;

#endregion

namespace PdfParsableChecks
{
  internal class PdfParsableCheck:
    PdfCheckBase
  {
    #region Public methods

    public override void OnDocumentParsed()
    {
      // A pass is added only when nothing was reported on this check before this callback.
      if (WarnedCount == 0 && FailedCount == 0 && !Terminations.Any())
        MarkIteration();
    }

    public override void OnParsingFailed(DecodeException a)
    {
      ReportError(String.Concat(Resources.CheckFailPDFParsable, StringLookup.GetMessage(97256), a.Message, StringLookup.GetMessage(7148)), -1, null, null);
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "6.1-1"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionPDFParsable; }
    }

    public override uint UAWeight
    {
      get { return 5; }
    }

    #endregion
  }
}
