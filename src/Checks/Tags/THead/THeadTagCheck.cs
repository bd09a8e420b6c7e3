namespace Checks.Tags.THead
{
    /// <summary>
    /// Relies entirely on RoleTagNameCheckBase; only the identity and weight are set here.
    /// </summary>
    internal class THeadTagCheck : RoleTagNameCheckBase
    {
        // Role29 is the THead: the roles follow the standard structure types' order (table Role25-31: Table, TR, TH, TD, THead, TBody, TFoot); like TFoot it sits in the table (Role25).
        public THeadTagCheck() : base(App.Roles.RoleName.Role29, FENREZA.Matterhorn.Properties.Resources.CheckFailTHeadTagInvalidSyntax, App.Roles.RoleName.Role25) { }

        public override string Id => @"t1-63-0-3-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTHeadTag;
        public override uint UAWeight => 2;
    }
}
