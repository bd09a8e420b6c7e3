using FENREZA.Matterhorn.Properties;
using Checks.Structure.ContainerRoles;

namespace FormulaTagChecks
{
	/// <summary>
	/// Behaviour comes from SimpleCheckBase; this class only sets the id, caption and weight 2.
	/// </summary>
	internal class FormulaTagCheck : SimpleCheckBase
	{
		// Role48 is the Formula: the roles follow the standard structure types' order (illustration Role47-49: Figure, Formula, Form), as RoleName.TOC (Role08) does.
		public FormulaTagCheck() : base(App.Roles.RoleName.Role48, FENREZA.Matterhorn.Properties.Resources.CheckWarnFormulaTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailFormulaTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnFormulaInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnFormulaInappropriateUse) { }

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
