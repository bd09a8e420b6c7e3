/*
 * Supplies the identifier, caption and a weight of 3 for a check built on ExcludedRoleCheck; all
 * checking logic lives in that base class.
 */
using Checks.Structure.RoleExclusions;

namespace Pvbx474kqtRCgKUYfi8j
{
	internal class HTagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-895765981 ^ -895950623);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionHTag;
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
