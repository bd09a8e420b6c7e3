/*
 * For each element of the given role, classifies its parent's standard type through the role map.
 * A standard parent passes only if it is one of the roles passed as standardRoles, and any other
 * standard parent fails. A custom parent warns, and a custom-to-standard parent warns unless the
 * parent's own chain resolves to STANDARD. VisitStructureElement is sealed, so subclasses only
 * choose the role, the messages and the allowed parents.
 */
using System.Collections.Generic;
using System.Linq;
using Checks.Tagging;
using ElementTypes;
using Layout;

namespace Checks.Structure.RoleExclusions
{
    internal abstract class ExcludedRoleCheck : TagRoleVisitor
    {
        private readonly string m_OnElementMissingParentMessage;
        private readonly string m_OnElementInvalidParentStandardRoleMessage;
        private readonly string m_OnElementInvalidParentStandardRoleMapMessage;
        private readonly string m_OnElementStandardRoleNotStandardInheritFromMessage;
        private readonly IEnumerable<string> m_StandardRoleOfTheadTrTdThList;

        protected ExcludedRoleCheck(App.Roles.RoleName role, string missingParentMessage, string invalidParentStandardRoleMessage, string invalidParentStandardRoleMapMessage, string notStandardInheritFromMessage, params App.Roles.RoleName[] standardRoles) : base(role)
        {
            m_OnElementMissingParentMessage = missingParentMessage;
            m_OnElementInvalidParentStandardRoleMessage = invalidParentStandardRoleMessage;
            m_OnElementInvalidParentStandardRoleMapMessage = invalidParentStandardRoleMapMessage;
            m_OnElementStandardRoleNotStandardInheritFromMessage = notStandardInheritFromMessage;
            // The role names are turned into strings once, so that Contains compares them with the
            // string parentRole by plain string equality.
            m_StandardRoleOfTheadTrTdThList = standardRoles.Select(r => (string)r).ToList();
        }

        protected sealed override void VisitStructureElement(StructureElement element)
        {
            var parent = TagUtilsWrapper.GetParentElement(element, PdfRoleMap);
            if (parent == null)
            {
                OnWarning(element, m_OnElementMissingParentMessage);
                return;
            }

            var parentRole = TagUtilsWrapper.getStandardType(parent, PdfRoleMap);
            if (TagUtilsWrapper.IsStandardRoleType(parentRole))
            {
                if (m_StandardRoleOfTheadTrTdThList.Contains(parentRole))
                {
                    OnPass();
                    return;
                }
                OnFail(element, m_OnElementInvalidParentStandardRoleMessage);
                return;
            }
            if (TagUtilsWrapper.IsCustomRoleType(parentRole))
            {
                OnWarning(element, m_OnElementInvalidParentStandardRoleMapMessage);
                return;
            }
            if (TagUtilsWrapper.IsCustomToStandardRoleMapping(parentRole))
            {
                // Unlike in SimpleCheckBase, the chain here is resolved from the parent.
                var isStandard = UtilFunctions.GetRoleMapRecursivelyAsStandType(parent);
                if (!(isStandard.HasValue && isStandard.Value == PlacementMode.STANDARD))
                {
                    OnWarning(element, m_OnElementStandardRoleNotStandardInheritFromMessage);
                }
                // When the parent's chain does reach STANDARD, the method returns here without
                // recording any result for the element.
                return;
            }
            OnPass();
        }
    }
}
