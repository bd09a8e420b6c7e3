/*
 * For each text element outside an excluded marked-content context, passes when the document
 * declares a language or the enclosing marked content defines one. Otherwise it reports a failure
 * on the text.
 */
using TextElements;
using Checks;

namespace Checks.Text.Language
{
    internal class TextLanguageCheck : PdfCheckBase
    {
        public TextLanguageCheck()
        {
            // This is done in the constructor, so the marked-content state that OnText queries is
            // set up before any text event arrives.
            InsideManager.SetMarkedContentState(InsideTracker.Region.Text);
        }

        public override void OnText(ColoredElement text)
        {
            if (InsideManager.MarkedContent.IsExcludedContext())
            {
                return;
            }

            // A document-level language is enough, even when the marked content declares no
            // language.
            if (UtilFunctions.HasDocumentLanguage(CurrentDocument) || InsideManager.MarkedContent.HasDefinedLanguageOfText())
            {
                OnPass();
            }
            else
            {
                OnTextFail(text, FENREZA.Matterhorn.Properties.Resources.CheckFailTextContentHasLanguage);
            }
        }
        public override string Id => @"w4-63-1-5";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTextContentHasLanguage;
        public override uint UAWeight => 2;
    }
}
