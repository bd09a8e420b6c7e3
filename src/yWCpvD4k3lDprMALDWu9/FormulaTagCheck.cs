using FENREZA.Matterhorn.Properties;
using Checks.Structure.ContainerRoles;

namespace yWCpvD4k3lDprMALDWu9
{
	/// <summary>
	/// Behaviour comes from SimpleCheckBase; this class only sets the id, caption and weight 2.
	/// </summary>
	internal class FormulaTagCheck : SimpleCheckBase
	{
		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-637775386 ^ -637599732);
			}
		}

		public override string Caption
		{
			get
			{
				return Resources.CheckCaptionFormulaTag;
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
