/*
 * For each visited element, sorts its parent, found through the role map, into one outcome. A root
 * element gets a warning, and a parent matching Role01 passes. A parent whose type passes
 * IsStructureElemNameSyntaxCorrect is reported as an error, and any other parent type only warns.
 * A parent whose type can't be resolved is skipped with no result.
 */
#region Using directives

using System;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using Checks.Tagging;
using ElementTypes;

#endregion

namespace PartTagChecks
{
  internal class PartTagCheck:
    TagRoleVisitor
  {
    // Role02 is the Part: the roles follow the standard structure types' order (grouping Role01-12: Document, Part, Art, Sect, Div, ...); its parent is the Document (Role01).
    public PartTagCheck() : base(RoleName.Role02) { }

    #region Private and Protected methods

    protected override void VisitStructureElement(StructureElement a)
    {
      StructureElement parent = TagUtilsWrapper.GetParent(a, PdfRoleMap);

      if (parent == null)
      {
        Warning(a, Resources.CheckWarnPartTagAsRoot);
        // The return keeps the type lookup below from running on a null parent.
        return;
      }

      String structureType = TagUtilsWrapper.GetStructureType(parent, PdfRoleMap);
      // An unresolved type gives no pass, warning or failure.
      if (structureType == null)
        return;

      // Matching uses the role-mapped type, so a custom tag that PdfRoleMap maps to Role01 also
      // passes.
      if (RoleName.Role01.Matches(structureType))
        MarkIteration();
      else
        if (TagUtilsWrapper.IsStructureElemNameSyntaxCorrect(structureType))
          ReportError(a, Resources.CheckFailPartTagInvalidSyntax);
        else
          Warning(a, Resources.CheckWarnPartInappropriateUse);       
    }

    #endregion

    #region Public methods

    public override string Id
    {
      get { return "UA1:7.1-10"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionPartTag; }
    }

    public override uint UAWeight
    {
      get { return 2; }
    }

    #endregion
  }
}
