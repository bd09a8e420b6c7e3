using Checks;
using ResourceKeys;
using RoleMapping;
using Properties = FENREZA.Matterhorn.Properties;

// ReSharper disable once CheckNamespace
class RoleMappingRemapCheck : PdfCheckBase
{
    /// <summary>
    /// Called once per role-map entry. Only the source name is tested, so mapping a custom type
    /// onto a standard one passes, while remapping a standard type fails with both names in the
    /// message.
    /// </summary>
    public override void OnRoleMapping(string source, string target)
    {
        // If there is a mapping to a standard structure type, then always fail.
        if (RoleEntry.IsStandardTag(source))
        {
            _LogFail(string.Format(Properties.Resources.CheckFailStandardStructureTypeIsNotRemapped, source, target));
        }
        else
        {
            _LHasGotValidTag();
        }
    }

    public override string Id => StringLookup.GetMessage(219866);

    public override string Caption => Properties.Resources.CheckCaptionStandardStructureTypeIsNotRemapped;
    public override uint UAWeight => 2u;
}
