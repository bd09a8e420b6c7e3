/*
 * Gives the WCAG 2 language of page check an Id and a caption, building on
 * WcagCheckNotApplicableByDefault rather than on the aggregate base its sibling sets use.
 */
using MatterHornCommon;
using MatterHornCommon.Models;
using FENREZA.Matterhorn.Properties;
using FENREZA.Matterhorn.Checker.Common.TaggedChecks;

namespace Accessibility.Checks.LanguageOfPage
{
    internal class LanguageOfPageCheck : WcagCheckNotApplicableByDefault
    {
        public override string Id => nameof(WCAG2Id.WCAG2LanguageOfPage);
        public override string Caption => Resources.CheckSetCaptionWCAG2LanguageOfPage;
    }
}
