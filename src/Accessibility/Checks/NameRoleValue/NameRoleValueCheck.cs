/*
 * Declares the WCAG 2 name, role, value set with the Id "WCAG2NameRoleValue" from nameof and a
 * Resources caption, and adds no results.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;

namespace Accessibility.Checks.NameRoleValue
{
    internal class NameRoleValueCheck : AggregateCheckResult
    {
        public override string Id => nameof(WCAG2Id.WCAG2NameRoleValue);
        public override string Caption => Resources.CheckSetCaptionWCAG2NameRoleValue;
    }
}
