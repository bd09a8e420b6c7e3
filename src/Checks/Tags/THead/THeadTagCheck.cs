namespace Checks.Tags.THead
{
    /// <summary>
    /// Relies entirely on RoleTagNameCheckBase; only the identity and weight are set here.
    /// </summary>
    internal class THeadTagCheck : RoleTagNameCheckBase
    {
        public override string Id => @"t1-63-0-3-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTHeadTag;
        public override uint UAWeight => 2;
    }
}
