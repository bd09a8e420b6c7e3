using App.Roles;
using Checks.Tagging;
using ElementTypes;
using LayoutAttributes;
using ResourceKeys;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace
class PTagUsageCheck : TagRoleVisitor
{
    // Role20 is the P tag: NoteTagInsidePTagCheck warns when a note's mapped parent matches it.
    public PTagUsageCheck() : base(RoleName.Role20) { }

    /// <summary>
    /// Checks run in a fixed order and each failing branch returns, so at most one message is
    /// logged per element and only elements that pass every check reach the valid-tag call.
    /// </summary>
    protected override sealed void VisitStructureElement(StructureElement ti)
    {
        var tag = TagUtilsWrapper.GetMappedTag(ti, PdfRoleMap);
        if (tag == null)
        {
            _LogFailMethodRaw(ti, Properties.Resources.CheckWarnPTagAsRoot);
            return;
        }

        var tagType = TagUtilsWrapper.GetMappedTagType(tag, PdfRoleMap);
        if (TagUtilsWrapper.IsStructTreeRoot(tagType))
        {
            _LogFail(ti, Properties.Resources.CheckFailPTagInvalidSyntax);
            return;
        }

        if (TagUtilsWrapper.IsStandardBlockTagStructureElement(tagType))
        {
            _LogFailMethodRaw(ti, Properties.Resources.CheckWarnPInappropriateUse);
            return;
        }

        if (TagUtilsWrapper.IsStandardInlineTagStructureElement(tagType))
        {
            // Inline standard types other than Role34 pass only when their placement resolves to
            // inline; those and Role34 itself fall through to the valid-tag call.
            if (!RoleName.Role34.Matches(tagType))
            {
                var placement = UtilFunctions.GetPlacement(tag);
                if (placement != PlacementMode.Inline)
                {
                    _LogFailMethodRaw(ti, Properties.Resources.CheckWarnPInappropriateUse);
                    return;
                }
            }
        }

        _LHasGotValidTag();
    }

    public override string Id => StringLookup.GetMessage(219710);

    public override string Caption => Properties.Resources.CheckCaptionPTag;

    /// <summary>
    /// Weight 2 is shared by the simple tag-name checks; the parent-tree checks use 3.
    /// </summary>
    public override uint UAWeight => 2u;
}
