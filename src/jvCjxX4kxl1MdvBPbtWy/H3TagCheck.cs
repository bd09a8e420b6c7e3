/*
 * Supplies the identifier, caption and a weight of 3 for a check whose behaviour comes entirely
 * from ExcludedRoleCheck, with nothing added here.
 */
using Checks.Structure.RoleExclusions;

namespace jvCjxX4kxl1MdvBPbtWy
{
	internal class H3TagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-1767453179 ^ -1767531447);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionH3Tag;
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
