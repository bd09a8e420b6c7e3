/*
 * Assembles the WCAG 2 navigable set from seven children: first two aliased outside rule sets, for
 * bypass blocks and page titles, then five local check sets.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using BypassBlocksCheck = Wcag2BypassBlocks.Wcag2BypassBlocksRule;
using PageTitledCheck = PageTitledChecks.PageTitledCheckSet;
using Accessibility.Checks.FocusOrder;
using Accessibility.Checks.LinkPurposeInContext;
using Accessibility.Checks.MultipleWays;
using Accessibility.Checks.HeadingsAndLabels;
using Accessibility.Checks.FocusVisible;

namespace Accessibility.Checks.Navigable
{
    internal class NavigableCheck : AggregateCheckResult
    {
        public NavigableCheck()
        {
            AddResult(new BypassBlocksCheck());
            AddResult(new PageTitledCheck());
            // FocusOrderCheck brings its own PagesWithAnnotsTabOrderCheck, so this set nests one
            // level further; the other four local sets added here contribute no children.
            AddResult(new FocusOrderCheck());
            AddResult(new LinkPurposeInContextCheck());
            AddResult(new MultipleWaysCheck());
            AddResult(new HeadingsAndLabelsCheck());
            AddResult(new FocusVisibleCheck());
        }
        
        public override string Id => nameof(WCAG2Id.WCAG2Navigable);
        public override string Caption => Resources.CheckSetCaptionWCAG2Navigable;
    }
}
