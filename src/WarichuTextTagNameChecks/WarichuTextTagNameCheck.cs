using Properties = FENREZA.Matterhorn.Properties;

namespace WarichuTextTagNameChecks
{
    /// <summary>
    /// Check standard structure type, as RubyTextTagNameCheck does for the ruby's text.
    /// </summary>
    internal class WarichuTextTagNameCheck : RoleTagNameCheckBase
    {
        // Role45 is the WT: the roles follow the standard structure types' order (Role40-46: ..., Warichu, WT, WP); its parent is the warichu (Role44).
        public WarichuTextTagNameCheck() : base(App.Roles.RoleName.Role45, Properties.Resources.CheckFailWTTagInvalidSyntax, App.Roles.RoleName.Role44) { }

        public override string Id => nameof(WarichuTextTagNameCheck);

        public override string Caption => Properties.Resources.CheckCaptionWTTag;

        public override uint UAWeight => 2u;
    }
}
