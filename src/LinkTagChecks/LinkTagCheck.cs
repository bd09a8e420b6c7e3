using FENREZA.Matterhorn.Properties;
using Checks.Structure.ContainerRoles;

namespace LinkTagChecks
{
	/// <summary>
	/// Behaviour comes from SimpleCheckBase; this class only sets the id, caption and weight 2.
	/// </summary>
	internal class LinkTagCheck : SimpleCheckBase
	{
		// Role38 is the link tag: TocLinkCheck fails CheckFailTOCINotLinked for a TOCI with no Role38 descendant.
		public LinkTagCheck() : base(App.Roles.RoleName.Role38, Resources.CheckWarnLinkTagAsRoot, Resources.CheckFailLinkTagInvalidSyntax, Resources.CheckWarnLinkInappropriateUse, Resources.CheckWarnLinkInappropriateUse) { }

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-1612125728 ^ -1611941158);
			}
		}

		public override string Caption
		{
			get
			{
				return Resources.CheckCaptionLinkTag;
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
