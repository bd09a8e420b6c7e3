using Properties = FENREZA.Matterhorn.Properties;

namespace WarichuPunctuationTagNameChecks
{
    /// <summary>
    /// Check standard structure type, as RubyParenthesisTagNameCheck does for the ruby's punctuation.
    /// </summary>
    internal class WarichuPunctuationTagNameCheck : RoleTagNameCheckBase
    {
        // Role46 is the WP: the roles follow the standard structure types' order (Role40-46: ..., Warichu, WT, WP); its parent is the warichu (Role44).
        public WarichuPunctuationTagNameCheck() : base(App.Roles.RoleName.Role46, Properties.Resources.CheckFailWPTagInvalidSyntax, App.Roles.RoleName.Role44) { }

        public override string Id => nameof(WarichuPunctuationTagNameCheck);

        public override string Caption => Properties.Resources.CheckCaptionWPTag;

        public override uint UAWeight => 2u;
    }
}
