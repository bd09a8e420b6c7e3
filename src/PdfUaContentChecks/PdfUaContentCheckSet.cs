namespace PdfUaContentChecks {
    /// <summary>
    /// Each check added here becomes a child result of this set. The last one is the whole
    /// optional-content set, so its checks are nested one level deeper than the others.
    /// </summary>
    internal class PdfUaContentCheckSet : Checks.Aggregation.AggregateCheckResult {
        public PdfUaContentCheckSet() {
            // AddResult(new R9DXrw4XiiCEBMjH7CDc.uvlRDW4XcgJpuRS6LNAT());
            // The content checks no other set holds, in their clauses' order (7.1-1 placement, 7.1-3,
            // 7.1-6, then the one whose clause is hidden); which obfuscated name was which is a guess.
            AddResult(new Checks.ArtifactTagging.ArtifactInTaggedContentCheck()); // RNW7cu4d4wHFYT83G6rJ.BZLdiu4dooWW1xr2Igqe in the first commit
            // AddResult(new ArtifactTagChecks.ArtifactTaggedContentCheck());
            AddResult(new App.Checks.Artifacts.ContentTaggedOrArtifactedCheck()); // UvYF0k401D5Ie2gsguXp.TvkCP240snKgfPmBLB4T in the first commit
            // AddResult(new E3IES54XQeMvCao5s8pK.Dsqqgb4X6FZjyQ03EHo4());
            AddResult(new PdfUaOptionalContentChecks.OptionalContentCheckSet());
        }

        /// <summary>
        /// The key is computed from an integer expression at run time. Changing either operand
        /// looks up a different message.
        /// </summary>
        public override string Id {
            get {
                // Returns whatever the lookup yields for the computed key. No fallback is applied
                // here.
                return ResourceKeys.StringLookup.GetMessage(550638584 ^ 550585444);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAContent;
            }
        }
    }
}
