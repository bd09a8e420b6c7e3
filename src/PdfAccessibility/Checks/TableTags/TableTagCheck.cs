/*
 * Takes all its checking from ExcludedRoleCheck, adding only an identifier, a caption and a UA
 * weight of 2.
 */
using FENREZA.Matterhorn.Properties;
using Checks.Structure.RoleExclusions;

namespace PdfAccessibility.Checks.TableTags
{
	internal class TableTagCheck : ExcludedRoleCheck
	{
		public override string Id => ResourceKeys.StringLookup.GetMessage(1410085979 ^ 1410295829);
		public override string Caption => Resources.CheckCaptionTableTag;
		public override uint UAWeight => 2;
	}
}
