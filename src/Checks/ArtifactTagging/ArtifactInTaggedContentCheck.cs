/*
 * Tracks marked-content nesting and, for each marked-content sequence whose tag matches
 * RoleName.Role50, reports a failure when it starts inside tagged content and completes without an
 * issue otherwise.
 */
using Checks;
using FENREZA.Matterhorn.Properties;
using App.Roles;
using IContentNode = PageItems.PageItem;
using PageItems;

namespace Checks.ArtifactTagging {
  internal class ArtifactInTaggedContentCheck : PdfCheckBase {
    public ArtifactInTaggedContentCheck() {
      // The constructor asks InsideManager to track the marked-content region, which
      // OnMarkedContentStart later reads through InsideManager.MarkedContent.
      InsideManager.SetMarkedContentState(InsideTracker.Region.MarkedContent);
    }

    public override void OnMarkedContentStart(IContentNode a) {
      base.OnMarkedContentStart(a);

      // Sequences with any other tag return without calling Issue or IssueCompleted.
      if (!RoleName.Role50.Matches(a.Tag))
        return;

      if (InsideManager.MarkedContent.IsTaggedContent()) {
        HandleArtifactInsideTaggedContent(a, Resources.CheckFailNoArtifactInTaggedContent);
      } else {
        IssueCompleted();
      }
    }

    public override string Id {
      get {
        return "7.1-3";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionNoArtifactInTaggedContent;
      }
    }

    public override uint UAWeight {
      get {
        return 2;
      }
    }
  }
}
