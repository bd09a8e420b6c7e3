using L7kwGs40at4eFt638bUn;

namespace VlJ2Zb4kV11p6VW2Iata
{
	/// <summary>
	/// Behaviour comes from RoleTagNameCheckBase; this class only sets the id, caption and weight
	/// 2.
	/// </summary>
	internal class ListItemTagCheck : RoleTagNameCheckBase
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(~591096689 ^ -590886974);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLITag;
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
