namespace Checks.Tags.TR
{
    /// <summary>
    /// Relies entirely on RoleTagNameCheckBase; only the identity and weight are set here.
    /// </summary>
    internal class TRTagCheck : RoleTagNameCheckBase
    {
        // Role26 is the row: RegularTablesCheck counts Role26 rows in the table (Role25) and in its Role29, Role30 and Role31 groups.
        public TRTagCheck() : base(App.Roles.RoleName.Role26, FENREZA.Matterhorn.Properties.Resources.CheckFailTRTagInvalidSyntax, App.Roles.RoleName.Role25, App.Roles.RoleName.Role29, App.Roles.RoleName.Role30, App.Roles.RoleName.Role31) { }

        public override string Id => @"t6-63-0-3-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTRTag;
        public override uint UAWeight => 2;
    }
}
