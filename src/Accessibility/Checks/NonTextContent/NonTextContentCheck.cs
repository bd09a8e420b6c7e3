/*
 * Builds the WCAG 2 non-text content set from four aliased checks: the figure, formula and
 * annotation alt text checks, and FormFieldHasTuCheck.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using NonTextCheck1 = App.Checks.Figures.FigureAltTextCheck;
using NonTextCheck2 = FormulaAltTextChecks.FormulaAltTextCheck;
using NonTextCheck3 = AnnotationAltTextChecks.AnnotationAltTextCheck;
using NonTextCheck4 = FormFieldChecks.FormFieldHasTuCheck;

namespace Accessibility.Checks.NonTextContent
{
    internal class NonTextContentCheck : AggregateCheckResult
    {
        /// <summary>
        /// The constructor adds the four checks in alias number order, NonTextCheck1 through
        /// NonTextCheck4, creating a new instance of each for every set.
        /// </summary>
        public NonTextContentCheck()
        {
            AddResult(new NonTextCheck1());
            AddResult(new NonTextCheck2());
            AddResult(new NonTextCheck3());
            AddResult(new NonTextCheck4());
        }

        public override string Id => nameof(WCAG2Id.WCAG2NonTextContent);
        public override string Caption => Resources.CheckSetCaptionWCAG2NonTextContent;
    }
}
