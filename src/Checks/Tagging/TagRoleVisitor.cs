/*
 * Base for checks that act only on structure elements with chosen roles. On each element start,
 * the element's role is resolved through the role map, and VisitStructureElement runs when any
 * configured role matches it.
 */
using System.Collections.Generic;
using System.Linq;
using App.Roles;
using Checks;
using StructureElement = ElementTypes.StructureElement;

namespace Checks.Tagging
{
	internal abstract class TagRoleVisitor: PdfCheckBase
	{
		private readonly IEnumerable<RoleName> roles;

		protected abstract void VisitStructureElement(StructureElement element);

		[System.Runtime.CompilerServices.SpecialName]
		internal IEnumerable<RoleName> GetRoles()
		{
			return roles;
		}

		protected TagRoleVisitor(RoleName role, params RoleName[] tagRoles): base()
		{
			// The first role is placed before the extra ones. Prepend is deferred and captures the
			// given array.
			roles = tagRoles.Prepend(role);
		}

		public sealed override void OnStructureElementStart(StructureElement element)
		{
			// The base handler always runs first, whether or not the role matches.
			base.OnStructureElementStart(element);
			
			var role = TagUtilsWrapper.GetTagRoleName(element, PdfRoleMap);

			if(GetRoles().Any(tagRole => tagRole.Matches(role)))
				VisitStructureElement(element);
		}
	}
}
