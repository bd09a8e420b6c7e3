/*
 * Gathers nine distinguishable-content checks under one aggregate in a fixed order. Among them are
 * the audio control, contrast minimum and hover-or-focus rules, so the text contrast rule sits two
 * levels below this set. The rest are color use, text resize, images of text, reflow, non-text
 * contrast and text spacing. The set carries a looked-up Id and a resource caption.
 */
using Accessibility.Checks.ImagesOfText;
using Accessibility.Checks.NonTextContrast;
using Checks.Aggregation;
using ReflowChecks;
using ResizeTextChecks;
using TextSpacingChecks;
using Wcag2AudioControl;
using Wcag2ContentOnHoverOrFocus;
using Wcag2ContrastMinimum;

namespace Wcag2DistinguishableRules
{
    internal class Wcag2DistinguishableRuleSet : AggregateCheckResult
    {
        public Wcag2DistinguishableRuleSet()
        {
            AddChild(new UseOfColorChecks.UseOfColorCheckSet());
            AddChild(new Wcag2AudioControlRule());
            AddChild(new Wcag2ContrastMinimumRule());
            AddChild(new ResizeTextCheckSet());
            AddChild(new ImagesOfTextCheck());
            AddChild(new ReflowCheckSet());
            AddChild(new NonTextContrastCheck());
            AddChild(new TextSpacingCheckSet());
            AddChild(new Wcag2ContentOnHoverOrFocusRule());
        }
        public override string Id => ResourceKeys.StringLookup.GetMessage(-1299946682 ^ -1299848324);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Distinguishable;
    }
}
