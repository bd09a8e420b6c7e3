using L7kwGs40at4eFt638bUn;

namespace o1J1YG4kbYkAMu19Gqvc
{
	/// <summary>
	/// Behaviour comes from RoleTagNameCheckBase; this class only sets the id, caption and weight
	/// 2.
	/// </summary>
	internal class ListBodyTagCheck : RoleTagNameCheckBase
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(1431090206 ^ 1431299820);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLBodyTag;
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
