namespace PdfUaNaturalLanguageChecks {
    /// <summary>
    /// This set groups the language checks, including the language check for outline items. All
    /// eight checks are direct children, with no nested sets.
    /// </summary>
    internal class NaturalLanguageCheckSet : Checks.Aggregation.AggregateCheckResult {
        public NaturalLanguageCheckSet() {
            // AddResult(new OWxkPy47PEBaQU4dcM9K.gwWG0s47hkSWes66ddvr());
            // AddResult(new vChukZ48Wenv83l5eC63.yfj8tU48UHPdt57vWZeD());
            // AddResult(new nH0bRk40RUPcVb0cKMee.MOtfnx40xR7Imf59Q8om());
            // AddResult(new Ihc7qd40fIkHRtymFpDp.hAlQBo40PDgFmQAO2RGW());
            // AddResult(new wTlikA4rOy0eOLpnolbV.s8cb404rRrYHE1lxvyZG());
            // This outline-item check is added in the middle, so it is the sixth child result.
            AddResult(new OutlineChecks.OutlineItemLanguageCheck());
            // AddResult(new hZ5lkY4XVvihdY73iuHv.GtXy7V4XEsZGXUBxVXi3());
            // AddResult(new bC830I47Fp92ZhNcqdR0.TvVW4647yWewyCYHxg9w());
        }

        public override string Id {
            get {
                // The key is computed by XOR of two literals and passed to the message lookup on
                // every access.
                return ResourceKeys.StringLookup.GetMessage(-1227216925 ^ -1227260093);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUANaturalLanguageCheckSet;
            }
        }
    }
}
