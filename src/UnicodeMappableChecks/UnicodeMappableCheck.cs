/*
 * Checks that text outside artifacts can be mapped to Unicode. The constructor makes the base's
 * marked-content tracker follow artifact regions; OnText, called with a text run, then skips runs
 * inside one and asks the run's font to turn the run's whole byte string into Unicode, reporting a
 * pass, or a violation with the run and a message.
 */
namespace UnicodeMappableChecks {
    using FENREZA.Matterhorn;
    using FENREZA.Matterhorn.Properties;



    internal class UnicodeMappableCheck : Checks.PdfCheckBase
    {
        #region ID
        public override string Id
        {
            get { return ResourceKeys.StringLookup.GetMessage(285057297 ^ 285141745); }
        }
        #endregion

        #region Caption
        public override string Caption
        {
            get { return Resources.CheckCaptionCharactersUnicodeMappable; }
        }
        #endregion

        #region UAWeight
        public override uint UAWeight
        {
            get { return 3; }
        }
        #endregion

        #region Constructor
        public UnicodeMappableCheck()
        {
            InsideManager.SetMarkedContentState(Checks.InsideTracker.Region.Artifact);
        }
        #endregion
        #region PdfTextParser Event-Handler
        public override void OnText(TextElements.ColoredElement text)
        {
#region Method

            // Runs inside an artifact are neither passed nor failed, so they leave the result
            // untouched.
            if (InsideManager.MarkedContent.IsArtifact())
            {
                return;
            }

            string sUnicodeValue;

            // The mapped text is discarded; only whether the mapping succeeds decides the outcome.
            if (text.GetGraphicsState().Font.TryGetUnicode(text.Text.GetBytes(), out sUnicodeValue))
            {
                OnRuleApplies();
            } else
            {
                OnRuleViolated(text, Resources.CheckFailCharactersUnicodeMappable);
            }

#endregion
        }
        #endregion
    }
}
