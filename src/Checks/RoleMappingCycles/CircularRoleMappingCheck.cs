/*
 * For each role-map entry from a to b, reports a circular mapping when a maps to itself, or when
 * following PdfRoleMap from a revisits a role before reaching b or a role with no entry.
 */
using Checks;
using System.Collections.Generic;
using System.Linq;
using FENREZA.Matterhorn.Properties;

namespace Checks.RoleMappingCycles {
  internal class CircularRoleMappingCheck : PdfCheckBase {
    public override void OnRoleMapping(string a, string b) {
      // The comparison is ordinal, so names that differ only in case are distinct.
      if (a.Equals(b, System.StringComparison.Ordinal)) {
        Issue(System.String.Format(
          Resources.CheckFailNoCircularMappings, a, System.String.Empty));
      } else {
        var roleMap = PdfRoleMap.GetRoleMap();
        // Roles seen on this walk; the loop ends with an issue once a role repeats.
        var visitedRoles = new List<string>();
        var roleTmp = a;
        while (!visitedRoles.Contains(roleTmp)) {
          visitedRoles.Add(roleTmp);
          // Example: with map {A→B, B→C} and call (A, C), A is recorded and maps to B, then B is
          // recorded and maps to C, which equals b, so it completes. With {A→B, B→A} and b = C, A
          // and B are recorded, A comes round again, and the loop ends in the issue below.
          if (roleTmp.Equals(b, System.StringComparison.Ordinal) || !roleMap.TryGetValue(roleTmp, out roleTmp)) {
            // Valid role mapping, exit check
            IssueCompleted();
            return;
          }
        }

        // Circular mapping, issue error
        Issue(System.String.Format(
          Resources.CheckFailNoCircularMappings, a, System.String.Empty));
      }
    }

    public override string Id {
      get {
        return "7.1-4";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionNoCircularMappings;
      }
    }

    public override uint UAWeight {
      get {
        return 3;
      }
    }
  }
}
