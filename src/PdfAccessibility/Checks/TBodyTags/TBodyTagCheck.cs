/*
 * Validates where each Role30 element sits in its table: the parent's standard tag must match
 * Role25, and the previous sibling decides the result, passing after a Role29 or Role30 sibling.
 */
using FENREZA.Matterhorn.Properties;
using App.Roles;
using Checks.Tagging;

namespace PdfAccessibility.Checks.TBodyTags
{
	internal class TBodyTagCheck : TagRoleVisitor
	{
		// Role30 is the TBody: the roles follow the standard structure types' order (table Role25-31: Table, TR, TH, TD, THead, TBody, TFoot); it follows a THead (Role29) or another TBody.
		public TBodyTagCheck() : base(RoleName.Role30) { }

		public override string Id => ResourceKeys.StringLookup.GetMessage(unchecked(-227892065 - -114470696) ^ -113373275);
		public override string Caption => Resources.CheckCaptionTBodyTag;
		public override uint UAWeight => 2;

		protected override void VisitStructureElement(ElementTypes.StructureElement a)
		{
			var parent = TagUtilsWrapper.GetParentElement(a, PdfRoleMap);
			var parentTag = parent == null ? null : TagUtilsWrapper.RoleToStandardTag(parent, PdfRoleMap);

			// A missing parent, or one with no standard tag, fails here before any sibling is
			// read.
			if (parentTag == null || !RoleName.Role25.Matches(parentTag))
			{
				MarkStructElemViolation(a, Resources.CheckFailTBodyTagInvalidSyntax);
				return; 
			}

			var previous = TagUtilsWrapper.GetPreviousSibling(a, PdfRoleMap);

			// No previous sibling and a Role07 sibling both go to ProcessStructElem instead of
			// MarkStructElemViolation; any other sibling tag is a violation.
			if (previous == null)
			{
				ProcessStructElem(a, Resources.CheckFailTBodyTagInvalidSyntax);
				return;
			}

			var previousTag = TagUtilsWrapper.RoleToStandardTag(previous, PdfRoleMap);

			if (RoleName.Role07.Matches(previousTag))
			{
				ProcessStructElem(a, Resources.CheckFailTBodyTagInvalidSyntax);
				return;
			}

			if (RoleName.Role29.Matches(previousTag) || RoleName.Role30.Matches(previousTag))
			{
				SetOk();
				return;
			}

			MarkStructElemViolation(a, Resources.CheckFailTBodyTagInvalidSyntax);
		}
	}
}
