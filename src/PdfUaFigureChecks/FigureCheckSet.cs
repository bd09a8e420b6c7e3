namespace PdfUaFigureChecks {
    /// <summary>
    /// This is a category holding one figure check. Its Id and Caption identify the category, not
    /// the check.
    /// </summary>
    internal class FigureCheckSet : Checks.Aggregation.AggregateCheckResult {
        public FigureCheckSet() {
            AddResult(new App.Checks.FigureBox.FigureBBoxCheck()); // bTfWG84rJBOEZKMAACln.k79Dqd4rSAU21mLjMaE7 in the first commit: the one figure check no other set holds
        }

        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1611943470);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAFigure;
            }
        }
    }
}
