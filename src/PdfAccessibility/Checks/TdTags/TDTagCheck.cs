using FENREZA.Matterhorn.Properties;
using L7kwGs40at4eFt638bUn;

namespace PdfAccessibility.Checks.TdTags
{
	/// <summary>
	/// Cell tag placement is checked entirely by the inherited role-name logic.
	/// </summary>
	internal class TdTagCheck : RoleTagNameCheckBase
	{
		public override string Id => ResourceKeys.StringLookup.GetMessage(-834504734 ^ -834589804);
		public override string Caption => Resources.CheckCaptionTDTag;
		public override uint UAWeight => 2;

	}
}
