/*
 * Builds the basic requirement set from other aggregates rather than from single checks:
 * Iso32000Profile first, then the font, content, embedded file and natural language sets. Because
 * Iso32000Profile is itself an aggregate, its four checks sit one level below this set's children.
 */
#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using Iso32000Profiles;
using PdfUaContentChecks;
using PdfUaEmbeddedFilesChecks;
using PdfUaFontChecks;
using PdfUaNaturalLanguageChecks;
using ResourceKeys;

#endregion

namespace PdfUaBasicProfiles
{
  internal class PdfUaBasicProfile: AggregateCheckResult
  {
      #region Public methods

      public PdfUaBasicProfile()
      {
        AddResult(new Iso32000Profile());
        AddResult(new FontCheckSet());
        AddResult(new PdfUaContentCheckSet());
        AddResult(new EmbeddedFilesCheckSet());
        AddResult(new NaturalLanguageCheckSet());
      }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return StringLookup.GetMessage(218972); }
    }

    public override string Caption
    {
      get { return Resources.CheckSetCaptionPDFUABasicRequirements; }
    }

    #endregion
  }
}
