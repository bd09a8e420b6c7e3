// using HTagChecks = Pvbx474kqtRCgKUYfi8j;
// using H1TagChecks = E31CKC4kFvuacEGHArpi;
// using H2TagChecks = FctPeF4kPiZHRonSdFD1;
// using H3TagChecks = jvCjxX4kxl1MdvBPbtWy;
// using H4TagChecks = ety9La4kOTX8yy4WM7bI;
// using H5TagChecks = mlLdcs4kn3QDqUwEdrOH;
// using H6TagChecks = eY4Lq04kJftffkbZFFD5;
// using IndexTagChecks = ImcUjn4k7IEQZceUTeul;
// using LTagChecks = YqOsJL4k1C7GcRwdJlJB;
// using LabelTagChecks = oaypuK4kNDqJrxY9NmB2;
namespace ParsingChecks
{
    /// <summary>
    /// Parsing set that collects the structure-tree, tag-usage and annotation checks into one
    /// aggregate result.
    /// </summary>
    internal 
class ParsingCheckSet : Checks.Aggregation.AggregateCheckResult
{
    public ParsingCheckSet()
    {
    // The parsability check is added first, before the checks that inspect the structure tree,
    // parent tree and tags of the same document.
    AddCheck(new PdfParsableChecks.PdfParsableCheck());
    AddCheck(new StructParentTreeCheck());
    AddCheck(new StructureElementParentKeyCheck());
    AddCheck(new PdfAccessibility.Checks.Structure.CorruptElementsCheck());
    AddCheck(new HeadingStructureMixChecks.HeadingStructureMixCheck());
    AddCheck(new HeadingChecks.OnlyOneHeadingPerNodeCheck());
    AddCheck(new PTagUsageCheck());
    // AddCheck(new HTagChecks.HTagCheck());
    // AddCheck(new H1TagChecks.H1TagCheck());
    // AddCheck(new H2TagChecks.H2TagCheck());
    // AddCheck(new H3TagChecks.H3TagCheck());
    // AddCheck(new H4TagChecks.H4TagCheck());
    // AddCheck(new H5TagChecks.H5TagCheck());
    // AddCheck(new H6TagChecks.H6TagCheck());
    // The document root tag check sits between the heading checks and the grouping-tag checks
    // (Part, Art, Sect, Div); keep related tag checks together when inserting new ones.
    AddCheck(new App.Checks.Tags.DocumentTagRootCheck());
    AddCheck(new PartTagChecks.PartTagCheck());
    AddCheck(new ArtTagChecks.ArtTagCheck());
    AddCheck(new SectTagNameCheck());
    AddCheck(new App.Checks.Structure.DivTagCheck());
    AddCheck(new CaptionTagChecks.CaptionTagCheck());
    AddCheck(new BlockQuoteTagChecks.BlockQuoteTagCheck());
    // AddCheck(new IndexTagChecks.IndexTagCheck());
    // AddCheck(new PrivateTagChecks.PrivateTagCheck());
    AddCheck(new LinkTagChecks.LinkTagCheck());
    AddCheck(new SpanTagNameCheck());
    AddCheck(new BibEntryTagChecks.BibEntryTagCheck());
    AddCheck(new CodeTagChecks.CodeTagCheck());
    AddCheck(new NoteTagChecks.NoteTagCheck());
    AddCheck(new QuoteTagNameCheck());
    AddCheck(new ReferenceTagNameCheck());
    AddCheck(new AnnotTagChecks.AnnotTagCheck());
    AddCheck(new FormTagChecks.FormTagCheck());
    AddCheck(new FormulaTagChecks.FormulaTagCheck());
    AddCheck(new App.Checks.FigureTagging.FigureTagCheck());
    // Table checks follow in the order Table, TR, TH, TD, THead, TBody, TFoot, so results for one
    // table appear together.
    // AddCheck(new PdfAccessibility.Checks.TableTags.TableTagCheck());
    AddCheck(new Checks.Tags.TR.TRTagCheck());
    AddCheck(new Checks.Tags.TH.THTagCheck());
    AddCheck(new PdfAccessibility.Checks.TdTags.TdTagCheck());
    AddCheck(new Checks.Tags.THead.THeadTagCheck());
    AddCheck(new PdfAccessibility.Checks.TBodyTags.TBodyTagCheck());
    AddCheck(new Checks.Tags.TFoot.TFootTagCheck());
    // AddCheck(new LTagChecks.LTagCheck());
    AddCheck(new ListItemTagChecks.ListItemTagCheck());
    AddCheck(new ListBodyTagChecks.ListBodyTagCheck());
    // AddCheck(new LabelTagChecks.LabelTagCheck());
    AddCheck(new Checks.Tags.TOC.TOCTagCheck());
    AddCheck(new Checks.Tags.TOCI.TOCITagCheck());
    // Ruby and Warichu checks are grouped by their parent element, base and text parts first, then
    // punctuation or parenthesis.
    AddCheck(new RubyTagNameCheck());
    AddCheck(new RubyBaseTagNameCheck());
    AddCheck(new RubyTextTagNameCheck());
    AddCheck(new RubyParenthesisTagNameCheck());
    AddCheck(new WarichuTagNameChecks.WarichuTagNameCheck());
    AddCheck(new WarichuTextTagNameChecks.WarichuTextTagNameCheck());
    AddCheck(new WarichuPunctuationTagNameChecks.WarichuPunctuationTagNameCheck());
    // Annotation-related checks come after all tag-name checks.
    AddCheck(new AnnotsTagChecks.AnnotsTagCheck());
    AddCheck(new LinkAnnotationsChecks.LinkAnnotationsCheck());
    // AddCheck(new AnnotationsChecks.AnnotationsCheck());
    // Note ID uniqueness is added last; it is a document-wide check rather than a per-tag one.
    AddCheck(new NoteTagUniqueIdChecks.NoteTagUniqueIdCheck());
    }

    public override 
string Id
    {
        get
        {
            // The lookup key is the result of this integer expression; changing any operand
            // changes the message that is returned.
            return ResourceKeys.StringLookup.GetMessage(-939491779 >> 1 ^ -469649194);
        }
    }

    public override 
string Caption
    {
        get
        {
            return FENREZA.Matterhorn.Properties.Resources.CheckSetCaptionWCAG2Parsing;
        }
    }
}
}
