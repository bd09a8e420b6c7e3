/*
 * Gives a check built entirely on ExcludedRoleCheck its identifier, caption and a weight of 3;
 * every other behaviour comes from the base class.
 */
using Checks.Structure.RoleExclusions;

namespace FctPeF4kPiZHRonSdFD1
{
	internal class H2TagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-520181530 ^ -520226088);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionH2Tag;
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
