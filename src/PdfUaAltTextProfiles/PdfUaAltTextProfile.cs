/*
 * Bundles four checks into one aggregate through the aliases above: FigureAltTextCheck,
 * AltTextCheck, FormFieldHasTuCheck and AnnotationAltTextCheck. The id comes from StringLookup and
 * the caption from resources. Apart from registering the children in the constructor in the order
 * shown, the aggregate adds no logic of its own.
 */
#region Using directives

using CheckImageHasAltDescriptionOrArtifact = App.Checks.Figures.FigureAltTextCheck; // caption CheckCaptionFigureHasAltText
using CheckTextHasNoAltDescription = Checks.AltText.AltTextCheck; // caption CheckCaptionTextTagHasAltText, warns on text tags with Alt
using CheckFormHasTU = FormFieldChecks.FormFieldHasTuCheck; // caption CheckCaptionFormFieldHasTUKey
using CheckAnnotationWillPrintHasContents = AnnotationAltTextChecks.AnnotationAltTextCheck; // caption CheckCaptionAnnotationHasAltText
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using ResourceKeys;

#endregion

namespace PdfUaAltTextProfiles
{
  internal class PdfUaAltTextProfile: AggregateCheckResult
  {
    #region Public methods

    public PdfUaAltTextProfile()
    {
      // Each alias resolves to a class in another namespace, so pointing a slot at a different
      // check means changing only the using alias at the top.
      AddResult(new CheckImageHasAltDescriptionOrArtifact());
      AddResult(new CheckTextHasNoAltDescription());
      AddResult(new CheckFormHasTU());
      AddResult(new CheckAnnotationWillPrintHasContents());
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return StringLookup.GetMessage(218892); }
    }

    public override string Caption
    {
      get { return Resources.CheckSetCaptionPDFUAAlternativeText; }
    }

    #endregion
  }
}
