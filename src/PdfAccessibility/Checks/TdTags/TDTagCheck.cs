using FENREZA.Matterhorn.Properties;

namespace PdfAccessibility.Checks.TdTags
{
	/// <summary>
	/// Cell tag placement is checked entirely by the inherited role-name logic.
	/// </summary>
	internal class TdTagCheck : RoleTagNameCheckBase
	{
		// Role28 is the data cell (TableHeaderAssociationCheck's body rows), in a Role26 row (RegularTablesCheck sums a row's Role27 and Role28 cells).
		public TdTagCheck() : base(App.Roles.RoleName.Role28, Resources.CheckFailTDTagInvalidSyntax, App.Roles.RoleName.Role26) { }

		public override string Id => ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834589804);
		public override string Caption => Resources.CheckCaptionTDTag;
		public override uint UAWeight => 2;

	}
}
