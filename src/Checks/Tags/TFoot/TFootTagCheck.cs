namespace Checks.Tags.TFoot
{
    /// <summary>
    /// Relies entirely on RoleTagNameCheckBase; only the identity and weight are set here.
    /// </summary>
    internal class TFootTagCheck : RoleTagNameCheckBase
    {
        public override string Id => @"t2-63-0-3-b";
        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionTFootTag;
        public override uint UAWeight => 2;
    }
}
