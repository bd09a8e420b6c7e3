using App.Roles;

namespace ListBodyTagChecks
{
	/// <summary>
	/// Behaviour comes from RoleTagNameCheckBase; this class only sets the id, caption and weight
	/// 2.
	/// </summary>
	internal class ListBodyTagCheck : RoleTagNameCheckBase
	{
		// Role24 is the LBody, in the list item (Role22): the roles follow the standard structure types' order (block Role13-24: H, H1-H6, P, L, LI, Lbl, LBody).
		public ListBodyTagCheck() : base(RoleName.Role24, FENREZA.Matterhorn.Properties.Resources.CheckFailLBodyTagInvalidSyntax, RoleName.Role22) { }

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431299820);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLBodyTag;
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
