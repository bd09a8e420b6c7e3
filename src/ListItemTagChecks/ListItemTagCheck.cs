using App.Roles;

namespace ListItemTagChecks
{
	/// <summary>
	/// Behaviour comes from RoleTagNameCheckBase; this class only sets the id, caption and weight
	/// 2.
	/// </summary>
	internal class ListItemTagCheck : RoleTagNameCheckBase
	{
		// Role22 is the LI, in the list (Role21): the roles follow the standard structure types' order (block Role13-24: H, H1-H6, P, L, LI, Lbl, LBody).
		public ListItemTagCheck() : base(RoleName.Role22, FENREZA.Matterhorn.Properties.Resources.CheckFailLITagInvalidSyntax, RoleName.Role21) { }

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(~591096689 ^ -590886974);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLITag;
			}
		}

		public override uint UAWeight
		{
			get
			{
				return 2U;
			}
		}
	}
}
