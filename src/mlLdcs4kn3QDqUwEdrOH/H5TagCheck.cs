/*
 * Gives a check built on ExcludedRoleCheck its identifier, caption and a weight of 3; the base
 * class carries all of its rule.
 */
using Checks.Structure.RoleExclusions;

namespace mlLdcs4kn3QDqUwEdrOH
{
	internal class H5TagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-748508215 >> 1 ^ -374208628);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionH5Tag;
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
