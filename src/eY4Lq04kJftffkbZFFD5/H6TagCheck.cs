/*
 * Supplies the identifier, caption and a weight of 3 for a check that inherits its entire rule
 * from ExcludedRoleCheck and adds no behaviour.
 */
using Checks.Structure.RoleExclusions;

namespace eY4Lq04kJftffkbZFFD5
{
	internal class H6TagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(unchecked(1699737467 + 1308414773) ^ -1286631226);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionH6Tag;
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
