using System.Text.RegularExpressions;
using Checks;
using ElementTypes;
using FENREZA.Matterhorn.Properties;

namespace QualityChecks
{
    /// <summary>
    /// Correct lang annotations: warns for a structure element whose Lang is not a language tag
    /// (a primary subtag of letters, then subtags of letters and digits, joined by hyphens).
    /// </summary>
    class CorrectLangAnnotationsCheck : PdfCheckBase
    {
        private static readonly Regex LanguageTag = new Regex("^[A-Za-z]{1,8}(-[A-Za-z0-9]{1,8})*$");

        public override void OnStructureElementStart(StructureElement elem)
        {
            base.OnStructureElementStart(elem);

            var lang = elem.Lang;
            // An empty Lang states an unknown language, which is allowed.
            if (string.IsNullOrEmpty(lang)) return;

            if (LanguageTag.IsMatch(lang))
                Pass();
            else
                AddWarning(elem, Resources.CheckWarnCorrectLangAnnotations);
        }

        public override string Id => "CheckCorrectLangAnnotations";
        public override string Caption => Resources.CheckCaptionCorrectLangAnnotations;
    }
}
