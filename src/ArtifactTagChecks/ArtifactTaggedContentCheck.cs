/*
 * Fails each marked-content start that lies within the document's artifacts while the tracked
 * marked-content state counts as tagged content, and passes artifact content that isn't tagged.
 * The constructor asks InsideManager to track the Artifact region so that this state can be read
 * in the callback.
 */
#region Using directives

using FENREZA.Matterhorn.Properties;
using Checks;
using IContentNode = PageItems.PageItem;

#endregion

namespace ArtifactTagChecks
{
  internal class ArtifactTaggedContentCheck:
    PdfCheckBase
  {
    #region Public methods

    public ArtifactTaggedContentCheck()
    {
      this.InsideManager.Track(InsideTracker.Region.Artifact);
    }

    public override void OnMarkedContentStart(IContentNode a)
    {
      base.OnMarkedContentStart(a);

      // Content outside the artifacts returns without a pass or a failure.
      if (!a.ContainsNode(this.CurrentDocument.GetModel().GetArtifacts()))
        return;

      if (this.InsideManager.MarkedContent.IsTaggedContent())
        this.ReportError(a, Resources.CheckFailNoTaggedContentInArtifacts);
      else
        this.MarkIteration();
    }
    
    public override string Id
    {
      get { return "7.1-6"; }
    }

    public override string Caption
    {
      get { return Resources.CheckCaptionNoTaggedContentInArtifacts; }
    }

    public override uint UAWeight
    {
      get { return 1; }
    }

    #endregion
  }
}
