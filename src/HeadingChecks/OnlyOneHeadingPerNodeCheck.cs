/*
 * Checks each structure element the visitor passes in against its siblings: it finds the parent
 * through the role map and counts the parent's structure-element kids whose mapped type matches
 * Role13. More than one match fails the visited element, and one match passes it.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using Checks.Tagging;
using ElementTypes;
using PageElements;
using ResourceKeys;

#endregion

namespace HeadingChecks
{
  internal class OnlyOneHeadingPerNodeCheck:
    TagRoleVisitor
  {
    // Role13 is the generic heading: the check counts a parent's Role13 kids and fails CheckFailOnlyOneHPerNode.
    public OnlyOneHeadingPerNodeCheck() : base(RoleName.Role13) { }

    #region Private and Protected methods

    protected override void VisitStructureElement(StructureElement a)
    {
      StructureElement parent = TagUtilsWrapper.GetParent(a, PdfRoleMap);

      // A root element has no siblings to compare, so it is skipped without a pass.
      if (parent == null)
        return;

      // Kids that aren't StructureElement become null through the as-cast and are dropped before
      // the role lookup. The visited element counts itself if it matches, so kids mapped to
      // Role13, another type and Role13 give 2 and fail.
      int headingCount = ((IEnumerable<IPageElement>)parent.Kids)
        .Select(kid => kid as StructureElement)
        .Where(kid => kid != null)
        .Select(GetStructureType)
        .Count(RoleName.Role13.Matches);

      if (headingCount > 1)
        ReportError(a, Resources.CheckFailOnlyOneHPerNode);
      else
        MarkIteration();
    }

    /// <summary>
    /// Lets the LINQ chain pass a method group while still resolving types through this instance's
    /// PdfRoleMap.
    /// </summary>
    private string GetStructureType(StructureElement a)
    {
      return TagUtilsWrapper.GetStructureType(a, PdfRoleMap);
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return StringLookup.GetMessage(218682); }
    }

    public override string Caption
    {
      get { return Resources.CheckSetCaptionOnlyOneHPerNode; }
    }

    public override uint UAWeight
    {
      get { return 2; }
    }

    #endregion
  }
}
