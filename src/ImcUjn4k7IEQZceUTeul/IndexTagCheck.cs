/*
 * Provides the identifier, caption and a weight of 2 for a check whose whole rule is inherited
 * from ExcludedRoleCheck, with no added logic.
 */
using Checks.Structure.RoleExclusions;

namespace ImcUjn4k7IEQZceUTeul
{
	internal class IndexTagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(1567822310 ^ 1567638312);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionIndexTag;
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
