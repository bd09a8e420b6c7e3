/*
 * Provides identifier, caption and a weight of 3 for a check based on ExcludedRoleCheck; the
 * check's logic lives entirely in that base class.
 */
using Checks.Structure.RoleExclusions;

namespace ety9La4kOTX8yy4WM7bI
{
	internal class H4TagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(1115821153 ^ -919045760 ^ -1950793797);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionH4Tag;
			}
		}

		public override uint UAWeight
		{
			get
			{
				return 3U;
			}
		}
	}
}
