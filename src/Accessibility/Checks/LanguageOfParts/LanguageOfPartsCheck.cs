/*
 * Gathers seven language checks into the WCAG 2 language of parts set: the six aliased
 * LanguageCheck types, added in their numbered order, then OutlineItemLanguageCheck.
 */
using FENREZA.Matterhorn.Properties;
using Checks.Aggregation;
using LanguageCheck1 = Checks.Text.Language.TextLanguageCheck;
using LanguageCheck2 = AltTextChecks.AltTextLanguageCheck;
using LanguageCheck3 = ActualTextChecks.ActualTextLanguageCheck;
using LanguageCheck4 = App.Checks.Expansion.ExpansionTexLanguageCheck;
using LanguageCheck5 = App.Checks.Annotations.EntryLanguageCheck;
using LanguageCheck6 = Checks.Fields.TUEntry.TUEntryLanguageCheck;
using OutlineChecks;
using ResourceKeys;

namespace Accessibility.Checks.LanguageOfParts
{
    internal class LanguageOfPartsCheck : AggregateCheckResult
    {
        public LanguageOfPartsCheck()
        {
            AddResult(new LanguageCheck1());
            AddResult(new LanguageCheck2());
            AddResult(new LanguageCheck3());
            AddResult(new LanguageCheck4());
            AddResult(new LanguageCheck5());
            AddResult(new LanguageCheck6());
            AddResult(new OutlineItemLanguageCheck());
        }

        /// <summary>
        /// Unlike the sibling sets, this Id comes from StringLookup.GetMessage instead of nameof,
        /// so renaming a WCAG2Id member leaves it unchanged.
        /// </summary>
        public override string Id => StringLookup.GetMessage(99470);
        public override string Caption => Resources.CheckSetCaptionWCAG2LanguageOfParts;
    }
}
