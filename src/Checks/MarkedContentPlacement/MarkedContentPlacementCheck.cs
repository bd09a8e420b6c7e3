/*
 * For structure elements whose standard type matches one of a fixed set of roles, visits each
 * marked-content reference among the kids and looks up the matching content item on its page.
 * Roles in IllegalRoles produce an Issue for every reference, and roles in OtherRoles produce an
 * IssueCompleted with the same message, page number and found item.
 */
using Checks;
using System.Collections.Generic;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using ElementTypes;
using IContentNode = PageItems.PageItem;
using RefModels;

namespace Checks.MarkedContentPlacement {
  internal class MarkedContentPlacementCheck : PdfCheckBase {
    /// <summary>
    /// Roles whose marked-content references are reported as issues, one per reference.
    /// </summary>
    private static readonly IReadOnlyList<RoleName> IllegalRoles = new List<RoleName>
    {
      RoleName.sZe4SRC65Jq,
      RoleName.Role26,
      RoleName.Role29,
      RoleName.Role31,
      RoleName.Role30,
      RoleName.Role25,
      RoleName.Role21,
    };

    /// <summary>
    /// Roles that are examined but only ever completed.
    /// </summary>
    private static readonly IReadOnlyList<RoleName> OtherRoles = new List<RoleName>
    {
      RoleName.Role01,
      RoleName.Role05,
      RoleName.Role02,
      RoleName.Role04,
      RoleName.Role03,
    };

    /// <summary>
    /// Union is deferred, so this sequence is enumerated again on each Any call below.
    /// </summary>
    private static readonly IEnumerable<RoleName> CheckedRoles =
      IllegalRoles.Union(OtherRoles);


    public override void OnStructureElementStart(StructureElement a) {
      base.OnStructureElementStart(a);

      string roleName = TagUtilsWrapper.GetStandardType(a, PdfRoleMap);

      // Elements of any other standard type are skipped without any report.
      if (!CheckedRoles.Any(tagRole => tagRole.Matches(roleName)))
        return;

      foreach (object child in a.Kids) {
        // Only ContentItemReference kids are examined; other kid types are ignored.
        if (child is ContentItemReference mcr) {
          int pageNo = mcr.Page.Index;
          // foundTag may be null, in which case null is passed both as the item and for the value
          // from XnU4b3Qheli.
          var foundTag = CurrentDocument.Pages[pageNo].GetTransform().ExR4bBZoX4p(mcr);
          // roleName is fixed for the element, so this test gives the same answer for every kid.
          if (IllegalRoles.Any(tagRole =>
            tagRole.Matches(roleName))) {
            Issue(Resources.CheckFailMarkedContentIsInLegalPosition, pageNo, foundTag?.XnU4b3Qheli(), foundTag);
          } else {
            IssueCompleted(Resources.CheckFailMarkedContentIsInLegalPosition, pageNo, foundTag?.XnU4b3Qheli(), foundTag);
          }
        }
      }
    }

    public override string Id {
      get {
        return "7.1-1";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionMarkedContentIsInLegalPosition;
      }
    }

    public override uint UAWeight {
      get {
        return 1;
      }
    }
  }
}
