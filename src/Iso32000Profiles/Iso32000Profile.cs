/*
 * Groups four child checks into one aggregate reported under the id "ISO32000". One of them is
 * PdfParsableCheck, which fails when decoding raises an error. The children are registered in the
 * constructor in the order shown.
 */
#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using PdfParsableChecks;
using StructureConsistencyCheck = PdfAccessibility.Checks.Structure.CorruptElementsCheck;

#endregion

namespace Iso32000Profiles
{
  internal class Iso32000Profile: AggregateCheckResult
  {
    #region Public methods

    public Iso32000Profile()
    {
      AddResult(new PdfParsableCheck());
      AddResult(new StructureElementParentKeyCheck());
      AddResult(new StructureConsistencyCheck());
      AddResult(new StructParentTreeCheck());
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "ISO32000"; }
    }

    public override string Caption
    {
      get { return Resources.CheckSetCaptionISO32000; }
    }

    #endregion
  }
}
