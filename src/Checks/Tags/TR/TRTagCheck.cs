namespace Checks.Tags.TR
{
    /// <summary>
    /// Relies entirely on RoleTagNameCheckBase; only the identity and weight are set here.
    /// </summary>
    internal class TRTagCheck : RoleTagNameCheckBase
    {
        public override string Id => @"t6-63-0-3-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTRTag;
        public override uint UAWeight => 2;
    }
}
