/*
 * Classifies the parent of each element of the given role. The parent comes from
 * FindStructTreeElement, called with this visitor, instead of from the role-map parent lookup. A
 * page-content result means the element sits directly at the page level, which gives a warning. A
 * standard parent fails, and a custom parent warns. A custom-to-standard parent warns unless its
 * chain resolves to STANDARD, and anything else passes.
 */
using Checks.Tagging;
using ElementTypes;
using Layout;
using PageContent = ContentRoots.PageContent;

namespace Checks.Structure.Roles
{
    internal abstract class SectionTagNameCheckBase : TagRoleVisitor
    {
        private readonly string m_OnElementInvalidParentStandardRoleMapMessage;
        private readonly string m_OnElementInvalidParentStandardRoleMessage;
        private readonly string m_OnElementInvalidParentStandardRoleInheritedFromMessage;
        private readonly string m_OnElementInvalidParentStandardRoleInvalidStandardDerivedFromMessage;

        protected SectionTagNameCheckBase(App.Roles.RoleName role, string invalidParentStandardRoleMapMessage, string invalidParentStandardRoleMessage, string inheritedFromMessage, string invalidStandardDerivedFromMessage) : base(role)
        {
            m_OnElementInvalidParentStandardRoleMapMessage = invalidParentStandardRoleMapMessage;
            m_OnElementInvalidParentStandardRoleMessage = invalidParentStandardRoleMessage;
            m_OnElementInvalidParentStandardRoleInheritedFromMessage = inheritedFromMessage;
            m_OnElementInvalidParentStandardRoleInvalidStandardDerivedFromMessage = invalidStandardDerivedFromMessage;
        }

        protected sealed override void VisitStructureElement(StructureElement element)
        {
            // Only two kinds of result are handled: PageContent and StructureElement. Any other
            // kind, and a parent with no standard type, ends the method without a result.
            var current = UtilFunctions.FindStructTreeElement(this, element);
            if (current is PageContent)
            {
                OnWarning(element, m_OnElementInvalidParentStandardRoleMapMessage);
                return;
            }
            if (!(current is StructureElement el))
            {
                return;
            }
            var parentRole = TagUtilsWrapper.getStandardType(el, PdfRoleMap);
            if (parentRole == null)
            {
                return;
            }

            if (TagUtilsWrapper.IsStandardRoleType(parentRole))
            {
                OnFail(element, m_OnElementInvalidParentStandardRoleMessage);
                return;
            }
            if (TagUtilsWrapper.IsCustomRoleType(parentRole))
            {
                OnWarning(element, m_OnElementInvalidParentStandardRoleInheritedFromMessage);
                return;
            }
            if (TagUtilsWrapper.IsCustomToStandardRoleMapping(parentRole))
            {
                // The chain is resolved from the parent element. When it reaches STANDARD, the
                // return below records nothing.
                var isStandard = UtilFunctions.GetRoleMapRecursivelyAsStandType(el);

                if (!(isStandard.HasValue && isStandard.Value == PlacementMode.STANDARD))
                {
                    OnWarning(element, m_OnElementInvalidParentStandardRoleInvalidStandardDerivedFromMessage);
                }
                return;
            }
            OnPass();
        }
    }
}
