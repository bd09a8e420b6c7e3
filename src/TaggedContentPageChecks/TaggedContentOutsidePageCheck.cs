/*
 * This check warns about marked content whose bounding box does not intersect the current page's
 * crop box, or the media box when no crop box is set. Content is skipped when the tracker reports
 * an artifact block through IsWELRENIX2ArtifactBlock. It is also skipped when every text leaf in
 * the content is empty or matches ScriptRegex. The constructor sets the tracker to follow
 * marked-content regions, and the artifact test reads that state. IsInsideFormContent recurses
 * through nested collections, and any failing leaf makes the whole content count as outside the
 * page.
 */
using Checks;
using System.Linq;
using FENREZA.Matterhorn.Properties;
using IContentNode = PageItems.PageItem;
using ObjectKinds;
using PageAccess;
using PageItems;
using System.Text.RegularExpressions;
using TextElements;

namespace TaggedContentPageChecks
{
    class TaggedContentOutsidePageCheck : PdfCheckBase
    {
        /// <summary>
        /// The pattern is anchored at both ends, so the whole text must match: "script", "scripts"
        /// and "sript" match. "Script" does not, because the match is case-sensitive.
        /// </summary>
        private readonly Regex ScriptRegex = new Regex(@"\Asc?r[ia]pts?\z", RegexOptions.CultureInvariant);

        public TaggedContentOutsidePageCheck()
        {
            InsideManager.SetMarkedContentState(InsideTracker.Region.MarkedContent);
        }

        public override void OnMarkedContentStart(IContentNode content)
        {
            base.OnMarkedContentStart(content);

            if (InsideManager.MarkedContent.IsWELRENIX2ArtifactBlock()) return;
            var contentBBox = content.GetBoundingBox();
            var pageBox = CurrentPage.CropBox ?? CurrentPage.MediaBox;

            // No warning is raised when the content has no bounding box, when the box touches the
            // page box, or when the content is not a PageItem.
            if (contentBBox == null || contentBBox.Intersect(pageBox) || !(content is PageItem markedContentMark)) return;
            if (IsInsideFormContent(markedContentMark)) return;

            AddWarning(content, Resources.CheckWarnTaggedContentFoundOutsidePage);
        }

        /// <summary>
        /// Nodes that are neither collections nor IPageProperties are ignored. An empty collection
        /// returns true, which suppresses the warning.
        /// </summary>
        private bool IsInsideFormContent(ElementCollection mcNode)
        {
            foreach (var innerMcNode in mcNode)
            {
                if (innerMcNode is ElementCollection innerMcNodeMC && !IsInsideFormContent(innerMcNodeMC))
                {
                    return false;
                }
                if (innerMcNode is IPageProperties innerMcMCNodeLeaf &&
                    !IsScriptInsidePages(innerMcMCNodeLeaf))
                {
                    return false;
                }
            }
            return true;
        }

        private bool IsScriptInsidePages(IPageProperties mcNodeLeaf)
        {
            // A leaf that is not a ColoredElement returns false, so content containing such a leaf
            // outside the page is warned about.
            if (mcNodeLeaf is ColoredElement textExpr)
            {
                var textContent = textExpr.UnicodeText;
                return string.IsNullOrEmpty(textContent) || ScriptRegex.IsMatch(textContent);
            }
            
            return false;
        }

        public override string Id => "TaggedContentFoundOutsidePageCheck";
        public override string Caption => Resources.CheckCaptionTaggedContentFoundOutsidePage;

        public override uint UAWeight => 1;
    }
}
