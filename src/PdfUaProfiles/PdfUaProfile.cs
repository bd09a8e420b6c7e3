/*
 * Forms the top-level aggregate: first PdfUaBasicProfile, which holds Iso32000Profile and four
 * other sets, then the structure and settings-and-metadata sets. Leaf checks such as
 * PdfParsableCheck therefore sit three aggregates below this one.
 */
#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using PdfUaBasicProfiles;
using PdfUaSettingsAndMetadataChecks;
using PdfUaStructureChecks;
using ResourceKeys;

#endregion

namespace PdfUaProfiles
{
  internal class PdfUaProfile: AggregateCheckResult
  {
    #region Public methods
    
    public PdfUaProfile()
    {
      AddResult(new PdfUaBasicProfile());
      AddResult(new StructureCheckSet());
      AddResult(new SettingsAndMetadataCheckSet());
    }
    
    #endregion

    #region Public methods

    public override string Id
    {
      get { return StringLookup.GetMessage(219020); }
    }

    public override string Caption
    {
      get { return Resources.CheckSetCaptionPDFUA; }
    }

    #endregion
  }
}
