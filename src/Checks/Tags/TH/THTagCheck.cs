namespace Checks.Tags.TH
{
    /// <summary>
    /// The Id comes from a runtime lookup rather than a literal, unlike the sibling tag checks.
    /// </summary>
    internal class THTagCheck : RoleTagNameCheckBase
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72767778);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTHTag;
        public override uint UAWeight => 2;
    }
}
