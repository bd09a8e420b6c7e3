namespace PdfUaMetadataChecks {
    /// <summary>
    /// This set holds three metadata checks. SettingsAndMetadataCheckSet adds it before the
    /// document-settings set.
    /// </summary>
    internal class MetadataCheckSet : Checks.Aggregation.AggregateCheckResult {
        public MetadataCheckSet() {
            AddResult(new XAGyZA4kzwUNNclR44bC.QZA2VK4k5qRoUKTuNk6C());
            AddResult(new xGcwvc4XKSMRPpKjm1nF.QBMD4u4XDXoH1RbjNX8L());
            AddResult(new lUhTPA4rvRJ29R11LKG7.pi9icN4rltDXiWWZx9gP());
        }

        public override string Id {
            get {
                // The key is the XOR of two negative literals. It is computed each time the
                // property is read.
                return ResourceKeys.StringLookup.GetMessage(-1184960332 ^ -1185044278);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUAMetadata;
            }
        }
    }
}
