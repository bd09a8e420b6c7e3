/*
 * Checks the document catalog's Lang entry once, at document start, and records one pass, warning
 * or failure for it. A missing Lang fails and a blank one passes. Any other value must first match
 * the pattern, and then its first hyphen-separated piece is judged by its length. A two-character
 * piece is looked up in Iso639x1Codes, and a three-character piece in Iso639x2Codes or the allow
 * list.
 */
using System;
using System.Text.RegularExpressions;
using Languages;
using Validation;

namespace Checks.Document.Language
{
    internal class ValidLanguageCheck : PdfCheckBase
    {
        /// <summary>
        /// The value needs 2–3 word characters at the start, then any number of groups, each a '_'
        /// or '-' followed by 2–3 word characters or dots. For example, "en-US" matches, but
        /// "english" does not, because after three characters it needs a separator or the end.
        /// </summary>
        private static readonly Regex m_languageRegexCldr = new Regex(@"^(\w{2,3})(?:[_-][\w.]{2,3})*$");

        public override void OnDocumentStart()
        {
            // A null catalog also yields null here through the null-conditional, so it fails like
            // a missing Lang.
            var lang = CurrentDocument.getCatalog()?.Lang;
            if (lang == null)
            {
                AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguageSyntax, -1, null, null);
            }
            else if (string.IsNullOrWhiteSpace(lang))
            {
                // An empty or whitespace-only Lang passes, unlike a null one.
                OnPass();
            }
            else if (!m_languageRegexCldr.IsMatch(lang))
            {
                AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguageSyntax, -1, null, null);
            }
            else
            {
                // This splits only on '-'. "en_US" passes the pattern but stays whole as "en_US",
                // which is five characters long, so it falls to the default failure.
                var firstTag = lang.Split(new[] {'-'})[0];
                switch (firstTag.Length)
                {
                    case 1:
                        if (firstTag.Equals(@"i", StringComparison.OrdinalIgnoreCase))
                        {
                            AddWarning(FENREZA.Matterhorn.Properties.Resources.CheckWarnValidLanguagePrimaryTagI, -1, null, null);
                        }
                        else if (firstTag.Equals(@"x", StringComparison.OrdinalIgnoreCase))
                        {
                            AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguagePrimaryTagX, -1, null, null);
                        }
                        else
                        {
                            AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguagePrimaryTagOther, -1, null, null);
                        }
                        break;

                    case 2:
                        if (Iso639x1Codes.Contains(firstTag))
                        {
                            OnPass();
                        }
                        else
                        {
                            AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguagePrimaryTagOther, -1, null, null);
                        }
                        break;

                    case 3:
                        // A three-character code passes if either the ISO 639-2 list or the allow
                        // list accepts it.
                        if (Iso639x2Codes.Contains(firstTag) || AllowListFilter.IsAllowed(firstTag))
                        {
                            OnPass();
                        }
                        else
                        {
                            AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguagePrimaryTagOther, -1, null, null);
                        }
                        break;

                    default:
                        // Any first piece longer than three characters ends up here.
                        AddFailure(FENREZA.Matterhorn.Properties.Resources.CheckFailValidLanguagePrimaryTagOther, -1, null, null);
                        break;
                }
            }
        }

        public override string Id => @"t8-63-0-1";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionValidLanguage;
        public override uint UAWeight => 1;
    }
}
