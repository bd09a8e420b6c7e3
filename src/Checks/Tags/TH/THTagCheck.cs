namespace Checks.Tags.TH
{
    /// <summary>
    /// The Id comes from a runtime lookup rather than a literal, unlike the sibling tag checks.
    /// </summary>
    internal class THTagCheck : RoleTagNameCheckBase
    {
        // Role27 is the header cell (TableHeaderAssociationCheck's header rows), in a Role26 row (RegularTablesCheck sums a row's Role27 and Role28 cells).
        public THTagCheck() : base(App.Roles.RoleName.Role27, FENREZA.Matterhorn.Properties.Resources.CheckFailTHTagInvalidSyntax, App.Roles.RoleName.Role26) { }

        public override string Id => ResourceKeys.StringLookup.GetMessage(1785891833 ^ -1848086481 ^ -72767778);
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTHTag;
        public override uint UAWeight => 2;
    }
}
