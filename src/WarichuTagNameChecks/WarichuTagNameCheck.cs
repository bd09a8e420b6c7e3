using Checks.Structure.ContainerRoles;
using Properties = FENREZA.Matterhorn.Properties;

namespace WarichuTagNameChecks
{
    /// <summary>
    /// Check standard structure type, as RubyTagNameCheck does for the ruby.
    /// </summary>
    internal class WarichuTagNameCheck : SimpleCheckBase
    {
        // Role44 is the Warichu: the roles follow the standard structure types' order (Role40-46: Ruby, RB, RT, RP, Warichu, WT, WP).
        public WarichuTagNameCheck() : base(App.Roles.RoleName.Role44, Properties.Resources.CheckWarnWarichuTagAsRoot, Properties.Resources.CheckFailWarichuTagInvalidSyntax, Properties.Resources.CheckWarnWarichuInappropriateUse, Properties.Resources.CheckWarnWarichuInappropriateUse) { }

        public override string Id => nameof(WarichuTagNameCheck);

        public override string Caption => Properties.Resources.CheckCaptionWarichuTag;

        public override uint UAWeight => 2u;
    }
}
