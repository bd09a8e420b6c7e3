namespace PdfUaTaggingChecks {
    /// <summary>
    /// This is the largest set: tag-name checks for parts, sections, spans, quotes, notes,
    /// references and ruby elements, plus private tags. All are direct children, and the call order
    /// is the child order.
    /// </summary>
    internal class TaggingCheckSet : Checks.Aggregation.AggregateCheckResult {
        public TaggingCheckSet() {
            // The entries follow the standard structure types' order (Document, Part, Art, Sect,
            // ... Figure, Formula, Form), as the named ones show; an obfuscated entry is the check
            // of the type at its place.
            // The same check type is also used by DocumentTagCheckSet. Here it is a separate
            // instance.
            AddResult(new App.Checks.Tags.DocumentTagRootCheck()); // MBifQd4rxgvWKjocyQof.Q27oNg4rfN6oZDXZybIV in the first commit: DocumentTagCheckSet's one check
            AddResult(new PartTagChecks.PartTagCheck());
            AddResult(new ArtTagChecks.ArtTagCheck()); // Qg2KQD40g36RKomS6q2C in the first commit: its place in the standard structure types' order
            AddResult(new SectTagNameCheck()); // jLdVKK4qUwLO8Knl6XP9 in the first commit: that is the global SectTagNameCheck
            AddResult(new App.Checks.Structure.DivTagCheck()); // gXdbLP4XBD5NbimgP4jb in the first commit: its place in the standard structure types' order
            AddResult(new BlockQuoteTagChecks.BlockQuoteTagCheck()); // G2bqO740iKKqGVtlNS25 in the first commit: its place in the standard structure types' order
            AddResult(new CaptionTagChecks.CaptionTagCheck()); // E7EdIL40Eif7sLh3BBjq in the first commit: its place in the standard structure types' order
            AddResult(new Checks.Tags.TOC.TOCTagCheck()); // aCOudo47u1OTqV6UNbrD in the first commit: its place in the standard structure types' order
            AddResult(new Checks.Tags.TOCI.TOCITagCheck()); // eJOxpt473cysIJrQfXKh in the first commit: its place in the standard structure types' order
            // AddResult(new ImcUjn4k7IEQZceUTeul.VahX1R4k8ip9qdI3vV8n()); // out: that is ImcUjn4k7IEQZceUTeul.IndexTagCheck (its namespace holds only it); see README
            // The private-tag syntax check is placed among the tag-name checks. Moving it changes
            // only where its result is listed.
            // AddResult(new PrivateTagChecks.PrivateTagCheck());
            // AddResult(new Pvbx474kqtRCgKUYfi8j.ylIA134kd28cIqsyLRPv()); // out: that is Pvbx474kqtRCgKUYfi8j.HTagCheck (its namespace holds only it); see README
            // AddResult(new E31CKC4kFvuacEGHArpi.xZN00B4kySC7Cy8YtN6x()); // out: that is E31CKC4kFvuacEGHArpi.H1TagCheck (its namespace holds only it); see README
            // AddResult(new FctPeF4kPiZHRonSdFD1.pQRb8r4khYrijvaoo2xM()); // out: that is FctPeF4kPiZHRonSdFD1.H2TagCheck (its namespace holds only it); see README
            // AddResult(new jvCjxX4kxl1MdvBPbtWy.YZGGC84kfCw4x1aGbAQn()); // out: that is jvCjxX4kxl1MdvBPbtWy.H3TagCheck (its namespace holds only it); see README
            // AddResult(new ety9La4kOTX8yy4WM7bI.FKBrJd4kRD9Xtuv5aI87()); // out: that is ety9La4kOTX8yy4WM7bI.H4TagCheck (its namespace holds only it); see README
            // AddResult(new mlLdcs4kn3QDqUwEdrOH.cGOPtF4kpWjuYjXCWpVa()); // out: that is mlLdcs4kn3QDqUwEdrOH.H5TagCheck (its namespace holds only it); see README
            // AddResult(new eY4Lq04kJftffkbZFFD5.SOqvah4kSOsm0dpcWC6I()); // out: that is eY4Lq04kJftffkbZFFD5.H6TagCheck (its namespace holds only it); see README
            AddResult(new PTagUsageCheck()); // the class of that name (ParsingCheckSet adds it as PTagUsageCheck)
            // AddResult(new YqOsJL4k1C7GcRwdJlJB.XaU0RQ4kst6NVERxxnut()); // out: that is YqOsJL4k1C7GcRwdJlJB.LTagCheck (its namespace holds only it); see README
            AddResult(new ListItemTagChecks.ListItemTagCheck()); // sBw6804kEVwFdunbgX9T in the first commit: its namespace holds only ListItemTagCheck
            // AddResult(new oaypuK4kNDqJrxY9NmB2.sMtgdh4kwwRQbEdfayI8()); // out: that is oaypuK4kNDqJrxY9NmB2.LabelTagCheck (its namespace holds only it); see README
            AddResult(new ListBodyTagChecks.ListBodyTagCheck()); // jr3KNc4kgBqD1DmbsBmp in the first commit: its namespace holds only ListBodyTagCheck
            // AddResult(new sePISh48RehssxUO18ks.g9wR6R48x0aLXyh32hXQ());
            AddResult(new Checks.Tags.TR.TRTagCheck()); // bPyX9S47Txv5TTKeo8fe in the first commit: its place in the standard structure types' order
            AddResult(new Checks.Tags.TH.THTagCheck()); // XHdUUh47vejxAkn350CU in the first commit: its place in the standard structure types' order
            AddResult(new PdfAccessibility.Checks.TdTags.TdTagCheck()); // nlyDlo48S0cXtMcYHXJ8 in the first commit: its place in the standard structure types' order
            AddResult(new Checks.Tags.THead.THeadTagCheck()); // heTgQZ48DUaGBBX2M4if in the first commit: its place in the standard structure types' order
            AddResult(new PdfAccessibility.Checks.TBodyTags.TBodyTagCheck()); // r029OU48pKpavhRNPZRU in the first commit: its place in the standard structure types' order
            AddResult(new Checks.Tags.TFoot.TFootTagCheck()); // wJ82My486BtAufFAEWQF in the first commit: its place in the standard structure types' order
            AddResult(new SpanTagNameCheck()); // xGotqQ4qBdnnBk70Xrj5 in the first commit: that is the global SpanTagNameCheck
            AddResult(new QuoteTagNameCheck()); // iOmlvC4qwy2ogYDILDVy in the first commit: that is the global QuoteTagNameCheck
            AddResult(new NoteTagChecks.NoteTagCheck());
            AddResult(new ReferenceTagNameCheck()); // H4XWwf4qIaWtw9afZl82 in the first commit: that is the global ReferenceTagNameCheck
            AddResult(new BibEntryTagChecks.BibEntryTagCheck()); // kDEmKN40Ie8xfPBooFlY in the first commit: its place in the standard structure types' order
            AddResult(new CodeTagChecks.CodeTagCheck()); // nhEy0540GARfbEfB47jh in the first commit: its place in the standard structure types' order
            AddResult(new LinkTagChecks.LinkTagCheck()); // f4Zqdf4kixd0miAeUWeo in the first commit: its namespace holds only LinkTagCheck
            AddResult(new AnnotTagChecks.AnnotTagCheck()); // UinXpW40wbyR77Wt07iV in the first commit: its place in the standard structure types' order
            // The four ruby-related checks are added next to each other, so their results appear
            // grouped.
            AddResult(new RubyTagNameCheck()); // KXsw1E4qsRHYk9NlU59A in the first commit: that is the global RubyTagNameCheck
            AddResult(new RubyBaseTagNameCheck()); // cUM3Jt4qgllmMuNMnfsg in the first commit: that is the global RubyBaseTagNameCheck
            AddResult(new RubyTextTagNameCheck()); // ASFrFN4qEXKky3N1n1dk in the first commit: that is the global RubyTextTagNameCheck
            AddResult(new RubyParenthesisTagNameCheck()); // KZhky94qikIrv9gS4p6Y in the first commit: that is the global RubyParenthesisTagNameCheck
            AddResult(new WarichuTagNameChecks.WarichuTagNameCheck()); // fjW12J47RQPGxpdjeGqe.pKA7Zb47xOZbdcsHFQfW in the first commit: its place in the standard structure types' order
            AddResult(new WarichuTextTagNameChecks.WarichuTextTagNameCheck()); // AuZWdt470rO2ymwTAyqD.K0dY5l47j69NTO3LuRLZ in the first commit: its place in the standard structure types' order
            AddResult(new WarichuPunctuationTagNameChecks.WarichuPunctuationTagNameCheck()); // dpVW2247r9ijJT0E64If.zv83aw47XrFC37qB7qIP in the first commit: its place in the standard structure types' order
            AddResult(new App.Checks.FigureTagging.FigureTagCheck()); // FiC6SG4r0HRpvdsBlGk1 in the first commit: its place in the standard structure types' order
            AddResult(new FormulaTagChecks.FormulaTagCheck()); // Bq4Iu54ktOSSnR5hRl0Y in the first commit: its namespace holds only FormulaTagCheck
            AddResult(new FormTagChecks.FormTagCheck()); // tr0Rav4kZP8CYnp4fwpI in the first commit: its namespace holds only FormTagCheck
            // AddResult(new bWh1B84kW8yRQbvXBc8S.crtS0S4kUybGAUmoGRB5());
        }

        public override string Id {
            get {
                // The key is the XOR of two positive literals.
                return ResourceKeys.StringLookup.GetMessage(1263127 ^ 1056735);
            }
        }

        public override string Caption {
            get {
                return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionPDFUATagging;
            }
        }
    }
}
