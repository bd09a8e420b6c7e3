/*
 * Checks each Role48 structure element through TagRoleVisitor. An element passes when it has
 * actual text or non-blank alternate text, and fails otherwise.
 */
using Checks.Tagging;

namespace FormulaAltTextChecks
{
	internal class FormulaAltTextCheck : TagRoleVisitor
	{
		// Role48 is the Formula: the roles follow the standard structure types' order (illustration Role47-49: Figure, Formula, Form).
		public FormulaAltTextCheck() : base(App.Roles.RoleName.Role48) { }

		protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
		{
			// Only a null ActualText counts as missing, so even an empty ActualText passes without
			// the alternate text being read.
			if (structureElement.ActualText == null)
			{
				// Alternate text made only of whitespace, such as two spaces, fails just like
				// missing alternate text.
				if (!string.IsNullOrWhiteSpace(structureElement.GetAlternateText()))
				{
					this.Pass();
				}
				else
				{
					this.Fail(structureElement, global::FENREZA.Matterhorn.Properties.Resources.CheckFailFormulaWithNoAltText);
				}
			}
			else
			{
				this.Pass();
			}
		}

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(-33492736 ^ -33316668);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionFormulaHasAltText;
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
