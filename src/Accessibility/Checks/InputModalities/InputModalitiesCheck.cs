/*
 * Builds the WCAG 2 input modalities set from four checks, added in this order: pointer gestures,
 * pointer cancellation, label in name and motion actuation.
 */
using Checks.Aggregation;
using FENREZA.Matterhorn.Properties;
using MatterHornCommon;
using MatterHornCommon.Models;
using PointerGesturesCheck = PointerGesturesChecks.PointerGesturesCheckSet;
using PointerCancellationCheck = PointerCancellationChecks.PointerCancellationCheckSet;
using Accessibility.Checks.LabelInName;
using Accessibility.Checks.MotionActuation;

namespace Accessibility.Checks.InputModalities
{
    internal class InputModalitiesCheck : AggregateCheckResult
    {
        public InputModalitiesCheck()
        {
            AddResult(new PointerGesturesCheck());
            AddResult(new PointerCancellationCheck());
            AddResult(new LabelInNameCheck());
            AddResult(new MotionActuationCheck());
        }

        public override string Id => nameof(WCAG2Id.WCAG2InputModalities);
        public override string Caption => Resources.CheckSetCaptionWCAG2InputModalities;
    }
}
