/*
 * Reports non-standard structure types that are not resolved, checking both each role-map entry
 * and each structure element.
 */
using Checks;
using FENREZA.Matterhorn.Properties;
using ElementTypes;
using RoleMapping;

namespace Checks.NonStandardRoleRemapping {
  internal class NonStandardRoleRemapCheck : PdfCheckBase {
    /// <summary>
    /// For a mapping a to b, b passes when it is a standard tag or itself a key in the role map,
    /// and the failure message names a.
    /// </summary>
    public override void OnRoleMapping(string a, string b) {
      // Only one step is followed here, so b passes as soon as it has its own role-map entry,
      // whatever that entry maps to.
      if (RoleEntry.IsStandardTag(b) ||
        PdfRoleMap.GetRoleMap().ContainsKey(b)) {
        IssueCompleted();
      } else {
        Issue(System.String.Format(
          Resources.CheckFailNonStandardStructureTypeIsRemapped, a, System.String.Empty));
      }
    }

    public override void OnStructureElementStart(StructureElement a) {
      base.OnStructureElementStart(a);

      // The type is resolved through PdfRoleMap, but the failure message uses
      // a.GetStructureType(), the element's own type.
      string tagRole = TagUtilsWrapper.GetStandardType(a, PdfRoleMap);
      // Only the second clause guards against a null PdfRoleMap or a null tagRole.
      if (RoleEntry.IsStandardTag(tagRole) ||
        PdfRoleMap != null && tagRole != null && PdfRoleMap.GetRoleMap().ContainsKey(tagRole)) {
        // Standard structure type, no issue
        IssueCompleted();
      } else {
        // Non-standard structure type, not remapped, issue error
        IssueCompleted(
          a, System.String.Format(Resources.CheckFailNonStandardStructureTypeIsRemapped, a.GetStructureType(), System.String.Empty));
      }
    }

    public override string Id {
      get {
        return "7.1-7";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionNonStandardStructureTypeIsRemapped;
      }
    }

    public override uint UAWeight {
      get {
        return 2;
      }
    }
  }
}
