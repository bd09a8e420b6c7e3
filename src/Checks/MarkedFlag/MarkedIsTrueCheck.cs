/*
 * Passes when OnMarkInfo sees Marked equal to true, and reports the same failure when it sees any
 * other value or when no MarkInfo callback occurs before the document ends.
 */
using Checks;
using FENREZA.Matterhorn.Properties;
using MarkInfos;

namespace Checks.MarkedFlag {
  internal class MarkedIsTrueCheck : PdfCheckBase {
    private bool markInfoFound = false;

    public override void OnMarkInfo(MarkInfoFactory a) {
      markInfoFound = true;

      // Any value other than true, including false, fails.
      if (a.Marked == true) {
        IssueCompleted();
      } else {
        Issue(Resources.CheckFailMarkedIsTrue);
      }
    }

    public override void OnDocumentEnd() {
      // markInfoFound is still false only if OnMarkInfo never ran.
      if (!markInfoFound)
        Issue(Resources.CheckFailMarkedIsTrue);
    }

    public override string Id {
      get {
        return "7.1-2";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionMarkedIsTrue;
      }
    }

    public override uint UAWeight {
      get {
        return 1;
      }
    }
  }
}
