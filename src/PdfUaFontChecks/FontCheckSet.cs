namespace PdfUaFontChecks {
    /// <summary>
    /// This set groups eleven font checks at one level, with no nested sets. The order of the
    /// AddResult calls is the order of the child results.
    /// </summary>
    internal class FontCheckSet : Checks.Aggregation.AggregateCheckResult {
        public FontCheckSet() {
            // Each call creates a fresh check instance. Nothing is shared between this set and any
            // other set shown.
            // The eleven font checks that no other set holds; the name each entry had is matched
            // by clause, a guess.
            AddResult(new FontOrderingCheck());
            AddResult(new FontRegistryCheck());
            AddResult(new FontSupplementCheck());
            AddResult(new PredefinedCMapChecks.PredefinedCMapOnlyCheck());
            AddResult(new PredefinedOrEmbeddedCMapChecks.PredefinedOrEmbeddedCMapCheck());
            AddResult(new FontsEmbeddedCheck());
            AddResult(new CidToGidMapCheck());
            AddResult(new Checks.NonSymbolicFontEncoding.NonSymbolicFontEncodingCheck());
            AddResult(new Checks.NonSymbolicFontGlyphNames.NonSymbolicFontGlyphNamesCheck());
            AddResult(new PdfAccessibility.Checks.Fonts.SymbolicFontEncodingCheck());
            AddResult(new UnicodeMappableChecks.UnicodeMappableCheck());
		}

        /// <summary>
        /// The lookup key comes from an XOR of two literals. Editing either literal points at a
        /// different message.
        /// </summary>
        public override string Id {
            get {
                return ResourceKeys.StringLookup.GetMessage(1493845119 ^ 1493769267);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAFont;
            }
        }
    }
}
