/*
 * Declares the WCAG 2 label in name set with the Id "WCAG2LabelInName" and no results of its own;
 * InputModalitiesCheck adds it third.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.LabelInName
{
    internal class LabelInNameCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2LabelInName);
        public override string Caption => Resources.CheckSetCaptionWCAG2LabelInName;
    }
}
