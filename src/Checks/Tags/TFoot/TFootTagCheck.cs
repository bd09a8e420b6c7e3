namespace Checks.Tags.TFoot
{
    /// <summary>
    /// Relies entirely on RoleTagNameCheckBase; only the identity and weight are set here.
    /// </summary>
    internal class TFootTagCheck : RoleTagNameCheckBase
    {
        // Role31 is the grouping tag left when TBodyTagCheck's head/body pair (Role29, Role30) is taken from RegularTablesCheck's three; Role25 is the table (TBodyTagCheck, TableHeaderAssociationCheck).
        public TFootTagCheck() : base(App.Roles.RoleName.Role31, FENREZA.Matterhorn.Properties.Resources.CheckFailTFootTagInvalidSyntax, App.Roles.RoleName.Role25) { }

        public override string Id => @"t2-63-0-3-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTFootTag;
        public override uint UAWeight => 2;
    }
}
