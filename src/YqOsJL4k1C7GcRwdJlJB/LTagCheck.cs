/*
 * Gives an ExcludedRoleCheck-based check its identifier, caption and a weight of 2; nothing beyond
 * these three overrides is defined here.
 */
using Checks.Structure.RoleExclusions;

namespace YqOsJL4k1C7GcRwdJlJB
{
	internal class LTagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(627685273 ^ 627762371);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLTag;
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
