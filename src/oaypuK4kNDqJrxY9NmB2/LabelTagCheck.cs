/*
 * Judges each Role23 structure element by its parent, resolved through the document's role map. No
 * parent gives a root warning, a parent whose standard type satisfies TagUtilsWrapper.dBr4BRF8V2x
 * gives a failure, and any other parent passes.
 */
using Checks.Tagging;

namespace oaypuK4kNDqJrxY9NmB2
{
	internal class LabelTagCheck : TagRoleVisitor
	{
		// Role23 is the label tag: NoteContainsLabelCheck warns CheckWarnNoteContainsLbl when a note has no Role23 child.
		public LabelTagCheck() : base(App.Roles.RoleName.Role23) { }

		protected override void VisitStructureElement(ElementTypes.StructureElement structureElement)
		{
			ElementTypes.StructureElement parentStructureElem = TagUtilsWrapper.GetParent(structureElement, this.PdfRoleMap);
			if (parentStructureElem == null)
			{
				// A label at the root gets only a warning, and no Pass or Fail is recorded for it.
				this.WarnTagAsRoot(structureElement, global::FENREZA.Matterhorn.Properties.Resources.CheckWarnLblTagAsRoot);
			}
			else
			{
				// Using the standard type means a custom tag mapped through the role map is judged
				// by the type it maps to.
				string type = TagUtilsWrapper.GetStandardType(parentStructureElem, this.PdfRoleMap);
				if (TagUtilsWrapper.dBr4BRF8V2x(type))
				{
					this.Fail(structureElement, global::FENREZA.Matterhorn.Properties.Resources.CheckFailLblTagInvalidSyntax);
				}
				else
				{
					this.Pass();
				}
			}
		}

		public override string Id
		{
			get
			{
				return ResourceKeys.StringLookup.GetMessage(1801346859 ^ 1801260489);
			}
		}

		public override string Caption
		{
			get
			{
				return global::FENREZA.Matterhorn.Properties.Resources.CheckCaptionLblTag;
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
