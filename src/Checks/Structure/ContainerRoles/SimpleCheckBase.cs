/*
 * For each element of the role given to the constructor, finds the parent through the role map and
 * classifies the parent's standard type. With no parent, the element gets a warning, and with a
 * standard-role parent it fails. With a mapped-standard or custom parent, the element's own
 * role-map chain must resolve to STANDARD, or a warning is given. Subclasses supply only the role
 * and four messages, and each branch picks one of them.
 */
using Checks.Tagging;
using ElementTypes;
using Layout;

namespace Checks.Structure.ContainerRoles
{
    internal abstract class SimpleCheckBase : TagRoleVisitor
    {
        private readonly string m_OnElementInvalidParentStandardRoleMapMessage;
        private readonly string m_OnElementInvalidParentStandardRoleMessage;
        private readonly string m_OnElementInvalidParentStandardRoleInheritedFromMessage;
        private readonly string m_OnElementInvalidParentStandardRoleInvalidStandardDerivedFromMessage;

        /// <summary>
        /// In order, the messages are used for: no parent, a standard parent, a mapped parent whose
        /// chain does not reach STANDARD, and a custom parent whose chain does not reach STANDARD.
        /// </summary>
        protected SimpleCheckBase(App.Roles.RoleName role, string invalidParentStandardRoleMapMessage, string invalidParentStandardRoleMessage, string inheritedFromMessage, string invalidStandardDerivedFromMessage) : base(role)
        {
            m_OnElementInvalidParentStandardRoleMapMessage = invalidParentStandardRoleMapMessage;
            m_OnElementInvalidParentStandardRoleMessage = invalidParentStandardRoleMessage;
            m_OnElementInvalidParentStandardRoleInheritedFromMessage = inheritedFromMessage;
            m_OnElementInvalidParentStandardRoleInvalidStandardDerivedFromMessage = invalidStandardDerivedFromMessage;
        }

        protected override void VisitStructureElement(StructureElement element)
        {
            var parent = TagUtilsWrapper.GetParentElement(element, PdfRoleMap);
            if (parent == null)
            {
                OnWarning(element, m_OnElementInvalidParentStandardRoleMapMessage);
                return;
            }

            var parentRole = TagUtilsWrapper.getStandardType(parent, PdfRoleMap);
            if (TagUtilsWrapper.IsStandardRoleType(parentRole))
            {
                OnFail(element, m_OnElementInvalidParentStandardRoleMessage);
                return;
            }

            PlacementMode? referencedRole;
            if (TagUtilsWrapper.IsMappedStandardRoleType(parentRole))
            {
                // The chain is resolved from the element being visited, not from its parent. A
                // missing result counts as not STANDARD.
                referencedRole = UtilFunctions.GetRoleMapRecursivelyAsStandType(element);
                if (!(referencedRole.HasValue && referencedRole.Value == PlacementMode.STANDARD))
                {
                    OnWarning(element, m_OnElementInvalidParentStandardRoleInheritedFromMessage);
                    return;
                }
                OnPass();
                return;
            }
            // With a custom parent, the warning fires, as in the mapped case, when the element does
            // not reach STANDARD; otherwise it falls through to pass.
            if (TagUtilsWrapper.IsCustomRoleType(parentRole) || TagUtilsWrapper.IsCustomToStandardRoleMapping(parentRole))
            {
                referencedRole = UtilFunctions.GetRoleMapRecursivelyAsStandType(element);
                if (!(referencedRole.HasValue && referencedRole.Value == PlacementMode.STANDARD))
                {
                    OnWarning(element, m_OnElementInvalidParentStandardRoleInvalidStandardDerivedFromMessage);
                    return;
                }
            }
            // This is reached for a custom parent whose element chain reaches STANDARD, and for
            // parent types that match none of the tests above.
            OnPass();
        }
    }
}
