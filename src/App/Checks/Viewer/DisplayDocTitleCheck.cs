/*
 * Requires the viewer preferences' DisplayDocTitle to be present and true. A document whose
 * viewer-preferences callback never fires fails once at document end, using the found flag.
 */
using Checks;
using ViewerPreferences = ViewerPreferenceDictionaries.ViewerPreferencesDictionary;

namespace App.Checks.Viewer
{
    class DisplayDocTitleCheck : PdfCheckBase
    {
        private bool found;
        public override void OnViewerPreferences(ViewerPreferences catalogPropertiesDict)
        {
            found = true;
            var displayDocTitle = catalogPropertiesDict.DisplayDocTitle;
            // A null DisplayDocTitle counts as false, so leaving the entry out fails just as false
            // does.
            if (displayDocTitle.HasValue && displayDocTitle.Value)
            {
                Success();
            }
            else
            {
                base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDisplayDocTitleIsTrue, -1, null, null);
            }
        }

        public override void OnDocumentEnd()
        {
            // Reached only when OnViewerPreferences was never called for this document.
            if (!found)
            {
                base.Fail(FENREZA.Matterhorn.Properties.Resources.CheckFailDisplayDocTitleIsTrue, -1, null, null);
            }
        }

        public override string Id => ResourceKeys.StringLookup.GetMessage(1111207527 >> 3 ^ 138688544);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDisplayDocTitleIsTrue;

        public override uint UAWeight => 2;
    }
}
