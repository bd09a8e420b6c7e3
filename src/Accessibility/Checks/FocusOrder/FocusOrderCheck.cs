/*
 * Groups PagesWithAnnotsTabOrderCheck as the only child of the WCAG 2 focus order set, whose Id is
 * the nameof text "WCAG2FocusOrder". NavigableCheck in turn nests this set, so it sits two levels
 * below OperableCheck.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using AnnotationChecks;

namespace Accessibility.Checks.FocusOrder
{
    internal class FocusOrderCheck : AggregateCheckResult
    {
        public FocusOrderCheck()
        {
            AddResult(new PagesWithAnnotsTabOrderCheck());
        }

        public override string Id => nameof(WCAG2Id.WCAG2FocusOrder);
        public override string Caption => Resources.CheckSetCaptionWCAG2FocusOrder;
    }
}
