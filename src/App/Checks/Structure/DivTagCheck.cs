using Checks.Structure.Roles;

namespace App.Checks.Structure
{
    /// <summary>
    /// All checking logic comes from the section tag base; this class only supplies identity and
    /// weight.
    /// </summary>
    class DivTagCheck : SectionTagNameCheckBase
    {
        public override string Id => ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834586120);

        public override string Caption => FENREZA.Matterhorn.Properties.Resources.CheckCaptionDivTag;

        public override uint UAWeight => 2;
    }
}
