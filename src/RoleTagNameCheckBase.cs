using System.Linq;
using App.Roles;
using Checks.Tagging;
using ElementTypes;

/// <summary>
/// A tag that may stand only under certain parents (a row in a table or table section, a cell
/// in a row, a ruby part in a ruby): the element's structure parent must resolve, through the
/// role map, to one of them.
/// </summary>
internal abstract class RoleTagNameCheckBase : TagRoleVisitor
{
    private readonly string m_OnElementInvalidParentMessage;
    private readonly RoleName[] m_ParentRoles;

    protected RoleTagNameCheckBase(RoleName role, string invalidParentMessage, params RoleName[] parentRoles) : base(role)
    {
        m_OnElementInvalidParentMessage = invalidParentMessage;
        m_ParentRoles = parentRoles;
    }

    protected sealed override void VisitStructureElement(StructureElement element)
    {
        var parent = TagUtilsWrapper.GetParent(element, PdfRoleMap);
        var parentRole = parent == null ? null : TagUtilsWrapper.GetStandardType(parent, PdfRoleMap);
        if (parentRole != null && m_ParentRoles.Any(role => role.Matches(parentRole)))
        {
            OnPass();
            return;
        }

        OnFail(element, m_OnElementInvalidParentMessage);
    }
}
