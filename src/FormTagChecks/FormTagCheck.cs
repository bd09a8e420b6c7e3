using FENREZA.Matterhorn.Properties;
using Checks.Structure.ContainerRoles;

namespace FormTagChecks
{
	/// <summary>
	/// All behaviour comes from SimpleCheckBase; this class only supplies the id, caption and
	/// weight 2.
	/// </summary>
	internal class FormTagCheck : SimpleCheckBase
	{
		// Role49 is the Form: the roles follow the standard structure types' order (illustration Role47-49: Figure, Formula, Form), as RoleName.TOC (Role08) does.
		public FormTagCheck() : base(App.Roles.RoleName.Role49, FENREZA.Matterhorn.Properties.Resources.CheckWarnFormTagAsRoot, FENREZA.Matterhorn.Properties.Resources.CheckFailFormTagInvalidSyntax, FENREZA.Matterhorn.Properties.Resources.CheckWarnFormInappropriateUse, FENREZA.Matterhorn.Properties.Resources.CheckWarnFormInappropriateUse) { }

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-775433806 ^ -775651328);
			}
		}

		public override string Caption
		{
			get
			{
				return Resources.CheckCaptionFormTag;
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
