/*
 * Supplies the identifier, caption and a weight of 3 for a check whose rule comes wholly from
 * ExcludedRoleCheck; it adds no behaviour of its own.
 */
using Checks.Structure.RoleExclusions;

namespace E31CKC4kFvuacEGHArpi
{
	internal class H1TagCheck : ExcludedRoleCheck
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-1376176299 ^ -1376098971);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionH1Tag;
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
