/*
 * Reports a missing-metadata failure at document end unless OnMetadataStart ran at least once
 * during the walk.
 */
using Checks;
using FENREZA.Matterhorn.Properties;
using MetadataEntry = XmpMetadata.DocumentMetadata;

namespace Checks.CatalogMetadata {
  internal class MetadataInCatalogCheck : PdfCheckBase {
    /// <summary>
    /// Set only by OnMetadataStart and read only in OnDocumentEnd, so the result depends on all
    /// metadata callbacks arriving before the document ends.
    /// </summary>
    private bool metadataFound = false;

    public override void OnMetadataStart(MetadataEntry a) {
      metadataFound = true;
      IssueCompleted();
    }

    public override void OnDocumentEnd() {
      if (!metadataFound)
        Issue(Resources.CheckFailMetadataInCatalogExists);
    }

    public override string Id {
      get {
        return "7.1-5";
      }
    }

    public override string Caption {
      get {
        return Resources.CheckCaptionMetadataInCatalogExists;
      }
    }

    public override uint UAWeight {
      get {
        return 1;
      }
    }
  }
}
