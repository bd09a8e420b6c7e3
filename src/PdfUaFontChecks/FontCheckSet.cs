namespace PdfUaFontChecks {
    /// <summary>
    /// This set groups eleven font checks at one level, with no nested sets. The order of the
    /// AddResult calls is the order of the child results.
    /// </summary>
    internal class FontCheckSet : Checks.Aggregation.AggregateCheckResult {
        public FontCheckSet() {
            // Each call creates a fresh check instance. Nothing is shared between this set and any
            // other set shown.
            // AddResult(new rfaXEH4re4BX9kxHKe6R.dZ5DH54rY1of8G9HtNvr());
            // AddResult(new Vnqk1p4raAAvWNkAQmZH.CJ6Pfg4rADM4eJQUi0sm());
            // AddResult(new mj6it24rzq7oPI35fQYu.e6H6Jh4r5vhy7cwshY20());
            // AddResult(new zbxC344koWMKEUNmf11w.yybwyY4kmsfgnysMkVGW());
            // AddResult(new Jo26SO40QRuL4EwkZDSD.zyZDqx406XAKaZ9DwG8e());
            // AddResult(new zBR4Q847STMWLdtjyGCY.AnDPnt47n4jdE3hvW0gD());
            // AddResult(new odvWcI40WCEiK8xcNFfw.kCPFfS40UK2FBTtFj4Lc());
            // AddResult(new cc5JOo4rqQGYusrErvaa.nHn2Q84rdK6wSXA5d4jW());
            // AddResult(new fQlFZs4duXtwhHSsGm8c.Ypqqjc4dMrgKxAFR3pGM());
            // AddResult(new SjWiKB48upJX84sINSgT.AkADSW48MqSxlZGZcMoJ());
            // AddResult(new H02r0R4dyQ2jFUuo7Hlk.blRN8X4dTvNmqvmHXhdJ());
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
