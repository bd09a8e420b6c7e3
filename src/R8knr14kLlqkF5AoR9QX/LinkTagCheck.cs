using FENREZA.Matterhorn.Properties;
using Checks.Structure.ContainerRoles;

namespace R8knr14kLlqkF5AoR9QX
{
	/// <summary>
	/// Behaviour comes from SimpleCheckBase; this class only sets the id, caption and weight 2.
	/// </summary>
	internal class LinkTagCheck : SimpleCheckBase
	{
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
